/*
 * Supplies runtime support for the other units: shared static state, metaclass lookup, an ordinal
 * string comparison, process-exit finalization and UI-culture selection. The static constructor
 * fills in fixed tables and defaults, then calls InitializeUnit. InitializeUnit hooks process
 * exit, picks the ANSI encoding, records the current thread as the main thread, and may override
 * that thread's UI culture from a per-user registry key. GetMetaType caches one TClass per runtime
 * type in MetaTypeMap. StringLength and CompareStrings treat null as empty, which
 * FindCultureByLanguage relies on.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Elrevia.Delphi;
using Microsoft.Win32;

namespace Elrevia.Delphi.System
{
    /// <summary>
    /// A four-byte boolean for native return values; any nonzero Value converts to true.
    /// </summary>
    public struct LongBool
    {
        public int Value;

        public static implicit operator bool(LongBool AValue)
        {
            return AValue.Value != 0;
        }
    }

    /// <summary>
    /// Holds the runtime handle of the type a metaclass describes. SetInstanceType lets GetMetaType
    /// point a metaclass object created for a base type at a derived type instead.
    /// </summary>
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

    public interface IProxySystemSupport
    {
        bool GetMethodAddress(TClass AClass, [In] string AName, out MemberInfo ACode);
    }

    public delegate void _FinalizeHandler();

    public partial class Unit
    {
        public static Encoding AnsiEncoding;

        /// <summary>
        /// Row 0 holds month lengths for common years and row 1 for leap years, where February has
        /// 29 days.
        /// </summary>
        public static readonly ushort[][] MonthDays;

        public static int RandSeed;

        /// <summary>
        /// ThreadStatic gives each thread its own value, which starts as null on every thread.
        /// </summary>
        [ThreadStatic]
        public static object ThreadData;

        public static bool TraditionalClassNames;

        public static IProxySystemSupport ProxySystemSupport;

        internal static global::System.Globalization.CultureInfo overrideUICulture;

        /// <summary>
        /// The thread that ran the static setup; InitUILocale changes the UI culture of this thread
        /// only.
        /// </summary>
        internal static global::System.Threading.Thread LMainThread;

        internal static int LastRandSeed;

        /// <summary>
        /// Created lazily by InitMetaTypeMap; keys are RuntimeTypeHandle values and values are
        /// TClass objects.
        /// </summary>
        internal static Hashtable MetaTypeMap;

        internal static _FinalizeHandler OnProcessExit;

        static Unit()
        {
            MonthDays = new ushort[][]
            {
                new ushort[12]
                {
                    31,
                    28,
                    31,
                    30,
                    31,
                    30,
                    31,
                    31,
                    30,
                    31,
                    30,
                    31
                },
                new ushort[12]
                {
                    31,
                    29,
                    31,
                    30,
                    31,
                    30,
                    31,
                    31,
                    30,
                    31,
                    30,
                    31
                }
            };
            RandSeed = 0;
            TraditionalClassNames = false;
            ProxySystemSupport = null;
            overrideUICulture = null;
            LastRandSeed = -1;
            // This call must come after the field resets above, because InitUILocale may set
            // overrideUICulture and a later null assignment would discard it.
            InitializeUnit();
        }

        /// <summary>
        /// Returns null for null or empty input. A three-character code is compared, ignoring case,
        /// with the full ThreeLetterWindowsLanguageName of each specific culture. Any other length
        /// compares only the first two characters against neutral cultures, so for "ab" the first
        /// neutral culture whose Windows name starts with "AB" wins.
        /// </summary>
        internal static global::System.Globalization.CultureInfo FindCultureByLanguage([In] string Lang)
        {
            if (CompareStrings(Lang, string.Empty) != 0)
            {
                if (Lang?.Length == 3)
                {
                    CultureInfo[] cultures = global::System.Globalization.CultureInfo.GetCultures(CultureTypes.SpecificCultures);
                    int high = ((cultures != null) ? cultures.Length : 0) - 1;
                    if (high >= 0)
                    {
                        // high now equals the count, so the do-while stops after the last index;
                        // it is entered only when the array is non-empty.
                        high++;
                        int i = 0;
                        do
                        {
                            if (string.Compare(cultures[i].ThreeLetterWindowsLanguageName, Lang, ignoreCase: true) == 0)
                            {
                                return cultures[i];
                            }
                            i++;
                        }
                        while (i != high);
                    }
                }
                else
                {
                    CultureInfo[] cultures = global::System.Globalization.CultureInfo.GetCultures(CultureTypes.NeutralCultures);
                    int high = ((cultures != null) ? cultures.Length : 0) - 1;
                    if (high >= 0)
                    {
                        high++;
                        int i = 0;
                        do
                        {
                            if (string.Compare(cultures[i].ThreeLetterWindowsLanguageName, 0, Lang, 0, 2, ignoreCase: true) == 0)
                            {
                                return cultures[i];
                            }
                            i++;
                        }
                        while (i != high);
                    }
                }
            }
            return null;
        }

        internal static void InitMetaTypeMap()
        {
            if (MetaTypeMap == null)
            {
                MetaTypeMap = new Hashtable();
            }
        }

        public static TClass GetMetaType(RuntimeTypeHandle ATypeHandle)
        {
            InitMetaTypeMap();
            TClass metaType = MetaTypeMap[ATypeHandle] as TClass;
            if (metaType == null)
            {
                Type typeFromHandle = Type.GetTypeFromHandle(ATypeHandle);
                Type type = typeFromHandle;
                if (!type.IsSubclassOf(typeof(TClass)))
                {
                    // Searches both public and non-public nested types; if none is found, type
                    // becomes null and the base-type path below runs.
                    type = type.GetNestedType("@Meta" + type.Name, BindingFlags.Public | BindingFlags.NonPublic);
                }
                if (type != null)
                {
                    metaType = type.GetField("@Instance").GetValue(null) as TClass;
                }
                else
                {
                    Type baseType = typeFromHandle.BaseType;
                    if (baseType != null)
                    {
                        // The recursion ends at System.Object, whose BaseType is null and which
                        // therefore gets a plain TClass.
                        TClass baseMetaType = GetMetaType(baseType.TypeHandle);
                        Type metaClassType = baseMetaType.GetType();
                        if (metaClassType.IsSubclassOf(typeof(TClass)))
                        {
                            // Only a metaclass with a public parameterless constructor is
                            // instantiated; otherwise the type falls back to a plain TClass.
                            ConstructorInfo constructor = metaClassType.GetConstructor(Type.EmptyTypes);
                            if (constructor != null)
                            {
                                metaType = constructor.Invoke(null) as TClass;
                                metaType.SetInstanceType(ATypeHandle);
                            }
                        }
                    }
                    if (metaType == null)
                    {
                        metaType = new TClass(ATypeHandle);
                    }
                }
                MetaTypeMap.Add(ATypeHandle, metaType);
            }
            return metaType;
        }

        public static int StringLength([In] string Dest)
        {
            int result = 0;
            if (!(Dest is null))
            {
                result = Dest.Length;
            }
            return result;
        }

        /// <summary>
        /// Compares by UTF-16 code unit and returns -1, 0 or 1. When one string is a prefix of the
        /// other, the shorter sorts first, so "ab" against "abc" gives -1. Null compares equal to
        /// the empty string.
        /// </summary>
        public static int CompareStrings([In] string L, [In] string R)
        {
            int lengthL = StringLength(L);
            int lengthR = StringLength(R);
            for (int i = 1; i <= lengthL && i <= lengthR; i++)
            {
                uint charL = L[i - 1];
                uint charR = R[i - 1];
                if (charL != charR)
                {
                    if (charL < charR)
                    {
                        return -1;
                    }
                    return 1;
                }
            }
            if (lengthL > lengthR)
            {
                return 1;
            }
            if (lengthL < lengthR)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Clears OnProcessExit after invoking it, so the handler runs at most once.
        /// </summary>
        internal static void ProcessExitHook(object sender, EventArgs eventArgs)
        {
            if (OnProcessExit is object)
            {
                OnProcessExit();
                OnProcessExit = null;
            }
        }

        /// <summary>
        /// Reads the value named after the app domain's friendly name. If the key or value is
        /// missing, or no culture matches, the UI culture is left unchanged.
        /// </summary>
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

        public static void InitializeUnit()
        {
            // Subscribed once per process, since this runs from the static constructor.
            global::System.AppDomain.CurrentDomain.ProcessExit += ProcessExitHook;
            AnsiEncoding = Encoding.Default;
            LMainThread = global::System.Threading.Thread.CurrentThread;
            InitUILocale();
        }
    }
}
