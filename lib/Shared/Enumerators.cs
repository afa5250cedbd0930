namespace Shared.Enumerators
{
    public class NucleusEnumerators
    {
        /// <summary>The product's modules: SM_USER_RIGHTS.OBJECT_ID, NGEN_TEMPLATE_MASTER.MODULE_ID.</summary>
        public enum Nucleus_Objects { FactoryOrder = 12 }
    }

    public class Mail
    {
        /// <summary>EXTERNAL_MAIL_LIST.LIST_ID: the outside addresses that get a module's mails.</summary>
        public enum ExternalMailList { Factory_Order = 1 }
    }
}
