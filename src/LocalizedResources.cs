/*
 * Serves bitmaps and strings embedded in the assembly's resources through one shared
 * ResourceManager. The manager is built on first use from a base name resolved by StringResolver
 * and then cached, and each getter looks up its own resolved key with the culture held in a static
 * field. SetCulture changes that field for all later lookups across the program. Leaving the field
 * null lets the ResourceManager use the current UI culture. Image getters cast the looked-up
 * object to Bitmap, and string getters return the stored text.
 */
using System.Text;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class LocalizedResources {
    /// <summary>
    /// Cached manager that stays null until GetResourceManager first runs and is then reused by
    /// every getter.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    /// <summary>
    /// Culture passed to every lookup, which stays null unless SetCulture is called, so the current
    /// UI culture is used by default.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocalizedResources() {
    }
    
    /// <summary>
    /// The first call builds the manager over this class's assembly and stores it, so later calls
    /// return that same instance instead of building a new one.
    /// </summary>
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            // The base name must match an embedded resource set in this assembly, or the later
            // GetObject and GetString calls throw MissingManifestResourceException.
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringResolver.ResolveString(838248333), typeof(LocalizedResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    internal static global::System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }
    
    /// <summary>
    /// Affects every getter from then on because the culture is shared static state, and passing
    /// null returns lookups to the current UI culture.
    /// </summary>
    internal static void SetCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetImageResource01() {
        // GetObject returns null when no culture holds the key, and the cast below then yields
        // null rather than throwing. A stored value of another type makes the cast throw
        // InvalidCastException.
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248364), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource02() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248520), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource03() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248532), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource01() {
        // GetString falls back from resourceCulture through its parent cultures to the neutral
        // resources, and returns null if none of them holds the key.
        return GetResourceManager().GetString(StringResolver.ResolveString(838248555), resourceCulture);
    }
    
    internal static string GetStringResource02() {
        return GetResourceManager().GetString(StringResolver.ResolveString(838248564), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetImageResource04() {
        // Same lookup and cast as GetImageResource01, and each image getter differs only in the
        // number passed to StringResolver.
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248459), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource05() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248470), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource06() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248486), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource03() {
        // Same string lookup as GetStringResource01 with its own resolved key, so the same null
        // result applies when the key is absent.
        return GetResourceManager().GetString(StringResolver.ResolveString(838248504), resourceCulture);
    }
    
    internal static string GetStringResource04() {
        return GetResourceManager().GetString(StringResolver.ResolveString(838248654), resourceCulture);
    }
    
    internal static System.Drawing.Bitmap GetImageResource07() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248669), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource08() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248691), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource09() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248700), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource10() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248592), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource11() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248614), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource12() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248629), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource13() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248773), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource14() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248788), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource15() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248812), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource16() {
        // Resolved numbers here are not in ascending order with the getter numbering, so match
        // getters to resources by the number passed, not by position.
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248704), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource17() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248735), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource18() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248753), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource19() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248900), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource20() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248912), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource21() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248925), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetImageResource22() {
        object obj = GetResourceManager().GetObject(StringResolver.ResolveString(838248946), resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static string GetStringResource05() {
        // A culture set through SetCulture applies here too, because each call reads
        // resourceCulture at lookup time rather than when the manager was built.
        return GetResourceManager().GetString(StringResolver.ResolveString(838248835), resourceCulture);
    }
    
    internal static string GetStringResource06() {
        // Returns null instead of throwing when the key is missing from every culture's resources,
        // so callers displaying the text should expect that.
        return GetResourceManager().GetString(StringResolver.ResolveString(838248848), resourceCulture);
    }
}
