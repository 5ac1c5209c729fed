using System;
using Microsoft.Win32;

namespace Elrevia.Delphi.System
{
    public struct LongBool
    {
        public int Value;

        public static implicit operator bool(LongBool AValue)
        {
            return AValue.Value != 0;
        }
    }

    public class TClass
    {
        public RuntimeTypeHandle InstanceTypeHandle;

        public TClass(RuntimeTypeHandle ATypeHandle)
        {
            SetInstanceType(ATypeHandle);
        }

        public void SetInstanceType(RuntimeTypeHandle ATypeHandle)
        {
            InstanceTypeHandle = ATypeHandle;
        }
    }

    public partial class Unit
    {
        internal static void InitUILocale()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Elrevia\\Locales");
            if (key != null)
            {
                overrideUICulture = FindCultureByLanguage(key.GetValue(AppDomain.CurrentDomain.FriendlyName) as string);
                key.Close();
                if (overrideUICulture != null)
                {
                    LMainThread.CurrentUICulture = overrideUICulture;
                }
            }
        }
    }
}
