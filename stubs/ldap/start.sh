#!/usr/bin/env bash
# Stand-in for Active Directory: starts Debian's slapd on ldap://127.0.0.1:389/ with the
# configuration, schema and users beside this script, loaded into a fresh folder outside the tree.
# Does nothing when it is already running.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=/tmp/pmhelpdesk-ldap
answers() { ldapsearch -x -H ldap://127.0.0.1:389/ -b dc=corp,dc=example,dc=com -s base >/dev/null 2>&1; }
if answers; then exit 0; fi
rm -rf "$run" && mkdir -p "$run/config" "$run/data"
{ cat "$here/config.ldif"; echo; sed "s/^dn: cn=core,/dn: cn={0}core,/" /etc/ldap/schema/core.ldif; echo; cat "$here/ad-schema.ldif"; } > "$run/config.ldif"
slapadd -q -n 0 -F "$run/config" -l "$run/config.ldif"
slapadd -q -n 1 -F "$run/config" -l "$here/data.ldif"
slapd -F "$run/config" -h ldap://127.0.0.1:389/
for i in $(seq 50); do
    answers && exit 0
    sleep 0.2
done
echo "slapd did not start" >&2; exit 1
