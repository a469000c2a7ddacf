<?xml version="1.0" encoding="utf-8"?>
<!-- Excel form of the shift sales-session report (017): an XML spreadsheet with the header, one
     row per session with its amounts, and the totals. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="urn:schemas-microsoft-com:office:spreadsheet" xmlns:ss="urn:schemas-microsoft-com:office:spreadsheet">
  <xsl:output method="xml" encoding="utf-8" indent="yes" />
  <xsl:template match="/reporte">
    <xsl:processing-instruction name="mso-application">progid="Excel.Sheet"</xsl:processing-instruction>
    <Workbook>
      <Worksheet ss:Name="Sesiones">
        <Table>
          <xsl:for-each select="encabezado/datos">
            <Row><Cell><Data ss:Type="String"><xsl:value-of select="titulo" /></Data></Cell></Row>
            <Row><Cell><Data ss:Type="String">Fecha de apertura: <xsl:value-of select="fechaSel" /> - Turno: <xsl:value-of select="turno" /></Data></Cell></Row>
            <Row><Cell><Data ss:Type="String">Generado por <xsl:value-of select="usuario" /> el <xsl:value-of select="fechaActual" /> a las <xsl:value-of select="horaActual" /></Data></Cell></Row>
          </xsl:for-each>
          <Row>
            <Cell><Data ss:Type="String">Corte</Data></Cell><Cell><Data ss:Type="String">Caja</Data></Cell><Cell><Data ss:Type="String">Cajero</Data></Cell>
            <Cell><Data ss:Type="String">Venta propia</Data></Cell><Cell><Data ss:Type="String">Estacionamiento</Data></Cell><Cell><Data ss:Type="String">Tiempo aire</Data></Cell>
            <Cell><Data ss:Type="String">Tarjetas</Data></Cell><Cell><Data ss:Type="String">Efectivo</Data></Cell><Cell><Data ss:Type="String">Sobrante</Data></Cell>
            <Cell><Data ss:Type="String">Faltante</Data></Cell>
          </Row>
          <xsl:for-each select="sesiones/sesion">
            <Row>
              <Cell><Data ss:Type="Number"><xsl:value-of select="Corte" /></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="Caja" /></Data></Cell>
              <Cell><Data ss:Type="String"><xsl:value-of select="Cajero" /></Data></Cell>
              <xsl:apply-templates select="VentaPropia | Estacionamiento | TA | Recargas | Efectivo | Sobrante | Faltante" />
            </Row>
          </xsl:for-each>
          <Row>
            <Cell ss:Index="3"><Data ss:Type="String">Totales (<xsl:value-of select="sesiones/totalSesiones" /> sesiones)</Data></Cell>
            <xsl:apply-templates select="sesiones/totalVentaPropia | sesiones/totalEstacionamiento | sesiones/totalTA | sesiones/totalRecargas | sesiones/totalEfectivo | sesiones/totalSobrante | sesiones/totalFaltante" />
          </Row>
        </Table>
      </Worksheet>
    </Workbook>
  </xsl:template>
  <xsl:template match="*">
    <Cell><Data ss:Type="Number"><xsl:value-of select="." /></Data></Cell>
  </xsl:template>
</xsl:stylesheet>
