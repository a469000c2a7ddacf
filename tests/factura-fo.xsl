<?xml version="1.0" encoding="utf-8"?>
<!-- Sample XSL-FO of an invoice (CFDI) for 003/021: its data, the logo and the amount in words
     that CreateFileToFo adds in aditionalData. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format" xmlns:cfdi="http://www.sat.gob.mx/cfd/3">
  <xsl:output method="xml" encoding="utf-8" indent="yes" />
  <xsl:template match="/cfdi:Comprobante">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="hoja" page-width="21.6cm" page-height="27.9cm" margin="1.5cm">
          <fo:region-body />
        </fo:simple-page-master>
      </fo:layout-master-set>
      <fo:page-sequence master-reference="hoja">
        <fo:flow flow-name="xsl-region-body" font-family="Helvetica" font-size="10pt">
          <fo:block>
            <fo:external-graphic content-width="3cm" src="url('data:image/jpeg;base64,{translate(aditionalData/@logo, '&#13;&#10; ', '')}')" />
          </fo:block>
          <fo:block font-size="14pt" font-weight="bold">Factura <xsl:value-of select="@folio" /></fo:block>
          <fo:block>Emisor: <xsl:value-of select="cfdi:Emisor/@nombre" /> (<xsl:value-of select="cfdi:Emisor/@rfc" />)</fo:block>
          <fo:block space-after="4mm">Receptor: <xsl:value-of select="cfdi:Receptor/@nombre" /> (<xsl:value-of select="cfdi:Receptor/@rfc" />)</fo:block>
          <xsl:for-each select="cfdi:Conceptos/cfdi:Concepto">
            <fo:block><xsl:value-of select="@cantidad" /> x <xsl:value-of select="@descripcion" />: <xsl:value-of select="@importe" /></fo:block>
          </xsl:for-each>
          <fo:block space-before="4mm" font-weight="bold">Total: <xsl:value-of select="@total" /></fo:block>
          <fo:block id="importeConLetras">(<xsl:value-of select="aditionalData/@importeConLetras" />)</fo:block>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
