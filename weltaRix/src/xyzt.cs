namespace weltaRix
{
    /// <summary>
    /// List&lt;xyzt&gt; の宣言にのみ使われる。
    /// </summary>
    public class xyzt
    {
    }
}
