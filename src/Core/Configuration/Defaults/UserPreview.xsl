<?xml version="1.0" encoding="utf-8"?>
<!-- Shows the record of a preview report as a table of its fields. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />
  <xsl:template match="/">
    <html>
      <body>
        <xsl:for-each select="Report/User">
          <h1><xsl:value-of select="FullName" /></h1>
          <table>
            <xsl:for-each select="*">
              <tr>
                <th><xsl:value-of select="name()" /></th>
                <td><xsl:value-of select="." /></td>
              </tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
