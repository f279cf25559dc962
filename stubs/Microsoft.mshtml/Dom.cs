// Stand-in for the MSHTML interop assembly's DOM interfaces (Windows COM, not served here), plain,
// written from the callers: only the members BaseForm uses. Nothing implements them on Mono, whose
// WebBrowser has no engine, so a cast of the browser's DOM object to them gives null.
namespace mshtml
{
	public interface HTMLDocument
	{
		IHTMLElement body { get; }
	}

	public interface IHTMLElement
	{
		IHTMLStyle style { get; }
	}

	public interface IHTMLStyle
	{
		string fontFamily { get; set; }
		object fontSize { get; set; }
		string margin { get; set; }
		string padding { get; set; }
		object backgroundColor { get; set; }
		string cursor { get; set; }
	}

	public interface HTMLAnchorElement
	{
		string href { get; }
	}
}
