/*
 * Holds one row's check state and text fields, plus a helper that returns the Description
 * attribute text of a named enum member.
 */
using System;
using System.ComponentModel;

namespace Common_Motion_Utility.EtherCAT.View
{
    public class PdoContent
    {
        public bool Check { set; get; }
        public string Index { set; get; }
        public string Size { set; get; }
        public string Name { set; get; }
        public string Type { set; get; }

        //获取某项枚举的描述
        public static string GetEnumDesc(string enumValue, System.Type type)
        {
            var fi = type.GetField(enumValue);

            var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            // Without a Description attribute on the member, the result is an empty string rather
            // than the member name.
            return (attributes != null && attributes.Length > 0) ? ((DescriptionAttribute)attributes[0]).Description : string.Empty;
        }
    }
}
