#!/usr/bin/env bash
# Builds, starts each stand-in that is not running yet, then the program from its output folder.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo
bash stubs/ldap/start.sh
if ! pgrep -f ProvisionStub.exe >/dev/null; then
    (cd stubs/provision/bin/Debug/net48 && nohup mono ProvisionStub.exe >/tmp/provision-stub.log 2>&1 &)
fi
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono PMHelpDesk.exe; else xvfb-run -a mono PMHelpDesk.exe; fi
