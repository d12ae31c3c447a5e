<?xml version="1.0" encoding="utf-8"?>
<!--
  Obecný náhled formuláře (XSLT 1.0): vykreslí libovolnou XML zprávu jako čitelný HTML formulář.
  Každý element, který má atributy nebo vnořené elementy, dostane nadpis se svým názvem a tabulku
  hodnot (atributy, jednoduché vnořené elementy, vlastní text); jeho složené elementy následují
  jako další oddíly. Nese-li zpráva logo pojišťovny (atribut LogoSoubor nebo element logoFilePath),
  zobrazí se nahoře.
  XsltManager tento soubor načítá pod názvem každého formuláře; u formulářů Portálu ZP a ZP MV ČR
  nahradí odkaz na styl v hlavičce vloženým stylem Styles/zp_style.css.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="local-name(*)"/></title>
        <link rel="stylesheet" type="text/css" href="zp_style.css"/>
      </head>
      <body>
        <xsl:variable name="logo" select="(//@LogoSoubor | //logoFilePath)[normalize-space(.) != ''][1]"/>
        <xsl:if test="$logo">
          <img class="logo" src="{$logo}" alt=""/>
        </xsl:if>
        <xsl:apply-templates select="*" mode="section"/>
      </body>
    </html>
  </xsl:template>

  <!-- Oddíl formuláře: nadpis s názvem elementu, tabulka jeho hodnot, pak vnořené oddíly. -->
  <xsl:template match="*" mode="section">
    <xsl:variable name="name" select="local-name()"/>
    <xsl:variable name="depth" select="count(ancestor::*) + 1"/>
    <xsl:variable name="level">
      <xsl:choose>
        <xsl:when test="$depth &gt; 6">6</xsl:when>
        <xsl:otherwise><xsl:value-of select="$depth"/></xsl:otherwise>
      </xsl:choose>
    </xsl:variable>
    <xsl:element name="h{$level}">
      <xsl:value-of select="$name"/>
      <xsl:if test="../*[local-name() = $name][2]">
        <xsl:value-of select="concat(' (', count(preceding-sibling::*[local-name() = $name]) + 1, ')')"/>
      </xsl:if>
    </xsl:element>

    <xsl:variable name="fields" select="@*[local-name() != 'LogoSoubor'] | *[not(*) and not(@*) and local-name() != 'logoFilePath']"/>
    <xsl:variable name="text" select="normalize-space(text())"/>
    <xsl:if test="$fields or (not(*) and $text != '')">
      <table border="1" cellspacing="0" cellpadding="3">
        <tr>
          <th>Položka</th>
          <th>Hodnota</th>
        </tr>
        <xsl:for-each select="$fields">
          <tr>
            <td class="name"><xsl:value-of select="local-name()"/></td>
            <td class="value"><xsl:value-of select="."/></td>
          </tr>
        </xsl:for-each>
        <xsl:if test="not(*) and $text != ''">
          <tr>
            <td class="name">(hodnota)</td>
            <td class="value"><xsl:value-of select="."/></td>
          </tr>
        </xsl:if>
      </table>
    </xsl:if>

    <xsl:apply-templates select="*[* or @*]" mode="section"/>
  </xsl:template>
</xsl:stylesheet>
