<?xml version="1.0" encoding="utf-8"?>
<!-- Turns a CPM import into one SPML batch holding an addRequest per credential, shaped as
     ServiceHelper.CreateAddRequest shapes one. The copied credentials stay in the Import
     namespace; ConvertToSpml moves them to http://obrotro.com/Provision. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:cpm="http://obrotro.com/Provision/Import"
                xmlns="urn:oasis:names:tc:SPML:2:0" exclude-result-prefixes="cpm">
  <xsl:param name="authToken"/>

  <xsl:template match="/cpm:import">
    <batchRequest processing="sequential" onError="resume">
      <xsl:for-each select="cpm:user/cpm:credential">
        <addRequest requestID="{generate-id()}" executionMode="synchronous" targetID="CPM Provisioning 1.0" returnData="everything">
          <cpm:authentication-token><xsl:value-of select="$authToken"/></cpm:authentication-token>
          <containerID ID="{../@id}"/>
          <data>
            <xsl:copy-of select="."/>
          </data>
        </addRequest>
      </xsl:for-each>
    </batchRequest>
  </xsl:template>
</xsl:stylesheet>
