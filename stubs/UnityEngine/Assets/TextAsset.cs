// Stand-in for the UnityEngine API: TextAsset, the text of a data file under Resources.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		private readonly string _text;

		internal TextAsset(string name, string text)
		{
			this.name = name;
			_text = text ?? string.Empty;
		}

		public string text
		{
			get { return _text; }
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
