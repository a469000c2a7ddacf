using System;
using System.Collections.Generic;
using talnoza.Data.DataModel;
using talnoza.Data.SQLSvrAdapter;
using Xunit;
using Flujo = talnoza.Applications.acFlujoDocumentos.Data;
using Poliza = talnoza.Application.CCGestionPoliza.Data;
using CRecibo = talnoza.Applications.Contrarrecibos.Data;

namespace tests
{
    /// <summary>
    /// The entity rules every job rests on, through the parts' own entities and drivers.
    /// </summary>
    public class FrameworkTests
    {
        private static Flujo.AccessDriver.Driver FlujoDriver() { return new Flujo.AccessDriver.Driver(new SQLSvrAccess()); }

        [Fact]
        public void EntitiesBuildTypedFieldsInOrderFromTheirAliases()
        {
            Flujo.docf_Documento doc = (Flujo.docf_Documento)FlujoDriver().GetEntityObject("docf_Documento");
            Assert.Equal(5000, ((stringField)doc["notas"]).size);
            Assert.Equal(19, ((decimalField)doc["TCambio"]).precision);
            Assert.Equal(8, ((decimalField)doc["TCambio"]).scale);
            Assert.Equal("TUser", ((entityField)doc["IUsuario"]).entity);
            Assert.True(((FieldDef)doc["IUsuario"]).required);
            Assert.Equal(fieldTypes.ChildsField, ((IField)doc["Detalle"]).type);
            Assert.Equal("docf_Documento", doc.table);
            List<string> order = new List<string>();
            foreach (IField f in doc) order.Add(f.field);
            Assert.Equal(new[] { "IUsuario", "Notas", "Asunto" }, order.GetRange(0, 3));
            Assert.Equal("", doc.NameOfField("NoExiste"));
            Assert.False(doc.FieldExists("NoExiste"));

            CRecibo.DCxP cxp = new CRecibo.DCxP();
            Assert.Equal(fieldTypes.DecimalField, ((IField)cxp["TipoCambio"]).type);
            Assert.Equal(fieldTypes.AnsiStringField, ((IField)cxp["Referencia"]).type);
            Assert.Equal("ut_Contrarrecibo", new CRecibo.Contrarrecibo().table);
            Assert.Equal(fieldTypes.EntityField, ((IField)new Poliza.DProrrateo()["FK_Prorrateo"]).type);
            // The command files name kinds in any case.
            Assert.Equal(fieldTypes.IntField, (fieldTypes)Enum.Parse(typeof(fieldTypes), "INTEGER", true));
            Assert.Equal(fieldTypes.AnsiStringField, (fieldTypes)Enum.Parse(typeof(fieldTypes), "text", true));
        }

        [Fact]
        public void ChildsAddPointsTheForeignKeyAtTheParentAndDeleteAllKeepsRemovedRows()
        {
            Poliza.Prorrateo p = new Poliza.Prorrateo();
            Poliza.DProrrateo d = new Poliza.DProrrateo();
            d.setIsdirty(false);
            p.Detalle.add(d);
            Assert.Same(p, d.FK_Prorrateo);
            Assert.True(p.isdirty);
            Assert.Same(d, p.Detalle[0]);

            p.Detalle.deleteAll();
            Assert.Empty(p.Detalle);
            Assert.Same(d, ((List<Entity>)p.Detalle.getRemovedList())[0]);
            Assert.True(p.isdirty);
            p.setIsdirty(false);
            Assert.Empty((List<Entity>)p.Detalle.getRemovedList());
            Assert.False(p.isdirty);
        }

        [Fact]
        public void DirtyFollowsFieldsAndTheKeyOfReferencedEntities()
        {
            Flujo.AccessDriver.Driver drv = FlujoDriver();
            Flujo.docf_Documento doc = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            Assert.False(doc.isdirty);
            Assert.Equal(32, doc.sys_guid.Length);

            Flujo.docf_Status st = (Flujo.docf_Status)drv.GetEntityObject("docf_Status");
            st.setControlFields(3, "g", DateTime.Now, DateTime.Now, 0, 0, false);
            doc.IStatus = st;
            doc.setIsdirty(false);
            Assert.False(doc.isdirty);
            // Reloading the referenced status in place with another key changes the document.
            st.setControlFields(4, "h", DateTime.Now, DateTime.Now, 0, 0, false);
            Assert.True(doc.isdirty);
            doc.setIsdirty(false);
            doc.Notas = "x";
            Assert.True(((IField)doc["Notas"]).isdirty);
            Assert.False(((IField)doc["Asunto"]).isdirty);
        }

        [Fact]
        public void CloneCopiesValuesIntoTheSameTypeAsANewEntity()
        {
            Flujo.AccessDriver.Driver drv = FlujoDriver();
            Flujo.docf_Documento doc = (Flujo.docf_Documento)drv.GetEntityObject("docf_Documento");
            doc.setControlFields(7, "abc", DateTime.Now, DateTime.Now, 2, 0, false);
            doc.Asunto = "Pedido";
            doc.TCambio = 17.5m;
            Flujo.docf_Documento copy = (Flujo.docf_Documento)doc.clone();
            Assert.Equal("Pedido", copy.Asunto);
            Assert.Equal(17.5m, copy.TCambio);
            Assert.Equal(0, copy.sys_pk);
            Assert.IsType<Flujo.docf_DDocumento>(copy.new_docf_DDocumento());
        }
    }
}
