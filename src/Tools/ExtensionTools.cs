using System;
using System.ComponentModel;

namespace Gartetix.GartetixX.Tools
{
    public static class ExtensionTools
    {
        /// <summary>
        /// Runs the action on the control's UI thread and returns when it is done.
        /// </summary>
        public static void SynchronizedInvoke(this ISynchronizeInvoke aControl, Action aAction)
        {
            if (aControl.InvokeRequired)
            {
                aControl.Invoke(aAction, null);
            }
            else
            {
                aAction();
            }
        }

        /// <summary>
        /// The text as int, or the default when it is no valid number.
        /// </summary>
        public static int ToInt32Def(this string aText, int aDefault)
        {
            return int.TryParse(aText, out int lValue) ? lValue : aDefault;
        }

        /// <summary>
        /// The DescriptionAttribute text of an enum value, else its name.
        /// </summary>
        public static string GetDescription(this Enum aValue)
        {
            string lName = aValue.ToString();
            var lField = aValue.GetType().GetField(lName);
            var lAttribute = lField == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(lField, typeof(DescriptionAttribute));
            return lAttribute?.Description ?? lName;
        }
    }
}
