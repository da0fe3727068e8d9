/*
 * Collects EtherCAT identification numbers as uint constants in nested classes and offers
 * predicates that classify a ModuleInfo or SlaveInfo by them. Each predicate first rejects any
 * vendor ID other than VendorID.Advantech and then compares the product code against a fixed set
 * of ProductCode constants. No state is kept, so the calls may be made in any order.
 */
using Advantech.Motion;

namespace Advantech.EtherCAT
{
    public static class Constants
    {
        public static class VendorID
        {
            public const uint Advantech = 0x13FE;
        }

        /// <summary>
        /// Product codes compared with the ProductCode field of modules and slaves. AMAX5080,
        /// AMAX5081 and AMAX4270 belong to none of the family predicates below. IsAdvantechSlave
        /// accepts them only because it ignores product codes.
        /// </summary>
        public static class ProductCode
        {
            public const uint ADAM5000ECAT = 0x12100008;
            public const uint ADAM5000ECAT2 = 0x15530;
            public const uint AMAX3245 = 0x000F0001;
            public const uint AMAX3285 = 0x000F0002;
            public const uint AMAX32852 = 0x000F0003;
            public const uint AMAX32A5 = 0x000F0004;
            public const uint AMAX32A52 = 0x000F0005;
            public const uint AMAX4817 = 0x4817;
            public const uint AMAX4820 = 0x4820;
            public const uint WISE5015 = 0x25015;
            public const uint WISE5017 = 0x25017;
            public const uint WISE5018 = 0x25018;
            public const uint WISE5024 = 0x25024;
            public const uint AMAX5015 = 0x35015;
            public const uint AMAX5017 = 0x35017;
            public const uint AMAX5018 = 0x35018;
            public const uint AMAX5024 = 0x35024;
            public const uint AMAX5080 = 0x35080;
            public const uint AMAX5081 = 0x35081;
            public const uint AMAX4270 = 0x34270;
        }

        /// <summary>
        /// Revision numbers 0 to 4, held as distinct uint values of the same type as
        /// SimpleESI.RevisionNo.
        /// </summary>
        public static class RevisionNo
        {
            public const uint REVNO_STANDARD = 0x00000000;
            public const uint REVNO_TYPE_SO = 0x00000001;
            public const uint REVNO_TYPE_C = 0x00000002;
            public const uint REVNO_TYPE_V = 0x00000003;
            public const uint REVNO_TYPE_H = 0x00000004;
        }

        /// <summary>
        /// Module identifiers kept as uint, the same type as SimpleESI.ModuleIdent.
        /// </summary>
        public static class AdamModuleIdent
        {
            public const uint ADAM5017 = 4;
            public const uint ADAM5017UH = 23;
            public const uint ADAM5024 = 24;
            public const uint ADAM5024H = 25;
            public const uint ADAM5082 = 26;
        }

        /// <summary>
        /// Judge that the module is a Adam-5000/ECAT.
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static bool IsAdam5000ECAT(ModuleInfo module)
        {
            // Inside Constants the name VendorID resolves to the nested class, so this compares
            // the module's vendor property with the constant VendorID.Advantech. A mismatch
            // returns false before any product code is looked at.
            if (module.VendorID != VendorID.Advantech)
                return false;
            // Either of the two product codes counts as a match.
            return ((module.ProductCode == ProductCode.ADAM5000ECAT) || (module.ProductCode == ProductCode.ADAM5000ECAT2));
        }

        /// <summary>
        /// Judge that the slave is a Adam-5000/ECAT.
        /// </summary>
        /// <param name="slave"></param>
        /// <returns></returns>
        public static bool IsAdam5000ECAT(SlaveInfo slave)
        {
            // Same two-step test as the ModuleInfo overload, applied to a SlaveInfo.
            if (slave.VendorID != VendorID.Advantech)
                return false;
            return ((slave.ProductCode == Constants.ProductCode.ADAM5000ECAT) || (slave.ProductCode == Constants.ProductCode.ADAM5000ECAT2));
        }

        /// <summary>
        /// Judge that the module is a AMAX-32x5.
        /// </summary>
        /// <param name="slave"></param>
        /// <returns></returns>
        public static bool IsAmax32x5(SlaveInfo slave)
        {
            if (slave.VendorID != VendorID.Advantech)
                return false;
            // Matches exactly five product codes. A slave with the right vendor but any other
            // code, such as AMAX4817, returns false.
            return ((slave.ProductCode == Constants.ProductCode.AMAX3245)
                || (slave.ProductCode == Constants.ProductCode.AMAX3285)
                || (slave.ProductCode == Constants.ProductCode.AMAX32852)
                || (slave.ProductCode == Constants.ProductCode.AMAX32A5)
                || (slave.ProductCode == Constants.ProductCode.AMAX32A52));
        }

        /// <summary>
        /// Judge that the slave is a AMAX-48xx.
        /// </summary>
        /// <param name="slave"></param>
        /// <returns></returns>
        public static bool IsAmax48xx(SlaveInfo slave)
        {
            if (slave.VendorID != VendorID.Advantech)
                return false;
            // Only AMAX4817 and AMAX4820 match.
            return ((slave.ProductCode == Constants.ProductCode.AMAX4817) || (slave.ProductCode == Constants.ProductCode.AMAX4820));
        }

        /// <summary>
        /// Judge that the module is a Wise-50xx or a AMAX-50xx.
        /// </summary>
        /// <param name="slave"></param>
        /// <returns></returns>
        public static bool IsWise50xx(SlaveInfo slave)
        {
            if (slave.VendorID != VendorID.Advantech)
                return false;
            // Covers the 5015, 5017, 5018 and 5024 codes in both the WISE and AMAX series, eight
            // in all.
            return ((slave.ProductCode == Constants.ProductCode.WISE5017)
                || (slave.ProductCode == Constants.ProductCode.AMAX5017)
                || (slave.ProductCode == Constants.ProductCode.WISE5024)
                || (slave.ProductCode == Constants.ProductCode.AMAX5024)
                || (slave.ProductCode == Constants.ProductCode.WISE5015)
                || (slave.ProductCode == Constants.ProductCode.AMAX5015)
                || (slave.ProductCode == Constants.ProductCode.WISE5018)
                || (slave.ProductCode == Constants.ProductCode.AMAX5018));
        }

        public static bool IsAdvantechSlave(SlaveInfo slave)
        {
            // Any product code is accepted here, and only the vendor ID decides the result.
            if (slave.VendorID != VendorID.Advantech)
                return false;
            return true;
        }
    }
}
