namespace WBizLogics
{
    /// <summary>The product's shared codes, as the Factory Order module reads them.</summary>
    public class CEnum
    {
        public enum BOMCategory { SALES = 1, PARENT = 2, BASIC = 3 }

        /// <summary>FO_HDR.FO_STATUS and FO_DTL.STATUS.</summary>
        public enum FOStatus { Open = 1, Released = 2, Cancelled = 3 }

        public enum ErrorReturn { OK = 1, Failed = 0 }

        /// <summary>Object types: DCN_OBJECTS.OBJECT_TYPE, NOTIFICATION_TEMPLATE.OBJECT_TYPE.</summary>
        public enum BUSINESSOBJTYPE { PART = 1, FACTORYORDER = 12 }
    }

    /// <summary>Kinds of error sentence that Tools.GetMessage builds around a field name.</summary>
    public enum WBizErrors { REQUIRED = 1 }
}
