<?xml version="1.0" encoding="utf-8"?>
<!--
  Náhled chybové odpovědi GovTalk (XSLT 1.0). Vstupem je odpověď bez jmenných prostorů
  (PvsDetailControl, VzpDetailControl): pro každou chybu brány (GovTalkDetails/GovTalkErrors/Error)
  a každou chybu příjemce (Body/ErrorResponse/Application/Error) ukáže číslo a text chyby,
  případně typ, původce a umístění.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/">
    <xsl:variable name="errors" select="GovTalkMessage/GovTalkDetails/GovTalkErrors/Error | GovTalkMessage/Body/ErrorResponse/Application/Error"/>
    <html>
      <head>
        <title>Chybová odpověď</title>
      </head>
      <body>
        <h1>Chybová odpověď</h1>
        <xsl:apply-templates select="$errors"/>
        <xsl:if test="not($errors)">
          <p>Odpověď neobsahuje popis chyby.</p>
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="Error">
    <h2>
      <xsl:choose>
        <xsl:when test="ancestor::GovTalkErrors">Chyba brány</xsl:when>
        <xsl:otherwise>Chyba příjemce</xsl:otherwise>
      </xsl:choose>
    </h2>
    <table border="1" cellspacing="0" cellpadding="3">
      <tr>
        <td>Číslo chyby</td>
        <td><xsl:value-of select="Number"/></td>
      </tr>
      <tr>
        <td>Text chyby</td>
        <td>
          <xsl:for-each select="Text">
            <xsl:if test="position() &gt; 1"><br/></xsl:if>
            <xsl:value-of select="."/>
          </xsl:for-each>
        </td>
      </tr>
      <xsl:if test="normalize-space(Type) != ''">
        <tr>
          <td>Typ</td>
          <td><xsl:value-of select="Type"/></td>
        </tr>
      </xsl:if>
      <xsl:if test="normalize-space(RaisedBy) != ''">
        <tr>
          <td>Původce</td>
          <td><xsl:value-of select="RaisedBy"/></td>
        </tr>
      </xsl:if>
      <xsl:if test="normalize-space(Location) != ''">
        <tr>
          <td>Umístění</td>
          <td><xsl:value-of select="Location"/></td>
        </tr>
      </xsl:if>
    </table>
  </xsl:template>
</xsl:stylesheet>
