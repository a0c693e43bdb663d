/*
 * Looks up strings in the assembly's embedded resources and sets the calling thread's UI culture,
 * which decides which language those lookups return.
 */
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using System;

namespace Localization
{
    public sealed class LocalStrs
    {
        public static string Str(string key)
        {
            ResourceManager resMan = new ResourceManager("Localization.Resx.Resources", Assembly.GetExecutingAssembly());

            // GetString without a culture uses the thread's CurrentUICulture, so call
            // SetCurrentCulture first on the same thread.
            return resMan.GetString(key);
        }

        public static void SetCurrentCulture(string iso639x)
        {
            try
            {
                // An unknown culture name throws here; the empty catch leaves the previous UI
                // culture unchanged.
                CultureInfo newCultureInfo = new CultureInfo(iso639x);

                Thread.CurrentThread.CurrentUICulture = newCultureInfo;

            }
            catch (Exception)
            {
            }
        }
    }
}
