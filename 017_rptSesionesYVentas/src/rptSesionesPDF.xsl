<?xml version="1.0" encoding="utf-8"?>
<!-- XSL-FO of the shift sales-session report (017): the header, one line per session with its
     amounts, and the totals. 021 renders it to PDF. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:output method="xml" encoding="utf-8" indent="yes" />
  <xsl:template match="/reporte">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="hoja" page-width="27.9cm" page-height="21.6cm" margin="1cm">
          <fo:region-body />
        </fo:simple-page-master>
      </fo:layout-master-set>
      <fo:page-sequence master-reference="hoja">
        <fo:flow flow-name="xsl-region-body" font-family="Helvetica" font-size="8pt">
          <xsl:for-each select="encabezado/datos">
            <fo:block font-size="14pt" font-weight="bold"><xsl:value-of select="titulo" /></fo:block>
            <fo:block>Fecha de apertura: <xsl:value-of select="fechaSel" /> - Turno: <xsl:value-of select="turno" /></fo:block>
            <fo:block space-after="4mm">Generado por <xsl:value-of select="usuario" /> el <xsl:value-of select="fechaActual" /> a las <xsl:value-of select="horaActual" /></fo:block>
          </xsl:for-each>
          <fo:table table-layout="fixed" width="100%">
            <fo:table-column column-width="1.2cm" /><fo:table-column column-width="2.6cm" /><fo:table-column column-width="4cm" />
            <fo:table-column column-width="2.5cm" number-columns-repeated="7" />
            <fo:table-header font-weight="bold">
              <fo:table-row>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Corte'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Caja'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Cajero'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Venta propia'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Estacionamiento'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Tiempo aire'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Tarjetas'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Efectivo'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Sobrante'" /></xsl:call-template>
                <xsl:call-template name="celda"><xsl:with-param name="texto" select="'Faltante'" /></xsl:call-template>
              </fo:table-row>
            </fo:table-header>
            <fo:table-body>
              <xsl:for-each select="sesiones/sesion">
                <fo:table-row>
                  <xsl:call-template name="celda"><xsl:with-param name="texto" select="Corte" /></xsl:call-template>
                  <xsl:call-template name="celda"><xsl:with-param name="texto" select="Caja" /></xsl:call-template>
                  <xsl:call-template name="celda"><xsl:with-param name="texto" select="Cajero" /></xsl:call-template>
                  <xsl:apply-templates select="VentaPropia | Estacionamiento | TA | Recargas | Efectivo | Sobrante | Faltante" />
                </fo:table-row>
              </xsl:for-each>
              <fo:table-row font-weight="bold">
                <fo:table-cell border="0.5pt solid black" number-columns-spanned="3"><fo:block>Totales (<xsl:value-of select="sesiones/totalSesiones" /> sesiones)</fo:block></fo:table-cell>
                <xsl:apply-templates select="sesiones/totalVentaPropia | sesiones/totalEstacionamiento | sesiones/totalTA | sesiones/totalRecargas | sesiones/totalEfectivo | sesiones/totalSobrante | sesiones/totalFaltante" />
              </fo:table-row>
            </fo:table-body>
          </fo:table>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
  <xsl:template name="celda">
    <xsl:param name="texto" />
    <fo:table-cell border="0.5pt solid black"><fo:block><xsl:value-of select="$texto" /></fo:block></fo:table-cell>
  </xsl:template>
  <xsl:template match="*">
    <fo:table-cell border="0.5pt solid black" text-align="right"><fo:block><xsl:value-of select="format-number(., '#,##0.00')" /></fo:block></fo:table-cell>
  </xsl:template>
</xsl:stylesheet>
