/*
 * Autotest template header type, whose constructors both only forward to the base Header.
 */
namespace Manager.Database.Autotests
{
    public class ATTemplateHeader : Manager.Database.GUIDataHelper.Header
    {
        public ATTemplateHeader() : base() { }

        public ATTemplateHeader(System.Xml.Linq.XElement element) : base(element) { }
    }
}
