/*
 * Version strings shown on screen; they are concatenated as-is, not parsed.
 */
namespace OpenTKLib
{
    // バージョン情報（起動画面、フッター、バージョン情報ダイアログに表示）
    public static class VERSION
    {
        public const string major = "1";
        public const string minor = "0";
        public const string builddate = "20250101";
    }
}
