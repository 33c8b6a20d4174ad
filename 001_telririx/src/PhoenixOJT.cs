namespace PhoenixOJT
{
    /// <summary>
    /// The ojt pages name the shared helpers PhoenixOJT.PhoenixUtils; they are the PhoenixUtils of this folder.
    /// </summary>
    public class PhoenixUtils : global::PhoenixUtils
    {
    }
}
