namespace wyglad.Properties;

internal class Resources
{
    private static global::System.Resources.ResourceManager resMgr;

    private static global::System.Globalization.CultureInfo resCulture;

    internal Resources()
    {
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (resMgr == null)
            {
                // Created lazily on first access and reused afterwards.
                // The base name must match the embedded .resources name, or every lookup fails at
                // run time.
                resMgr = new global::System.Resources.ResourceManager("wyglad.Properties.Resources", typeof(wyglad.Properties.Resources).Assembly);
            }
            return resMgr;
        }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture
    {
        get
        {
            return resCulture;
        }
        set
        {
            resCulture = value;
        }
    }
}
