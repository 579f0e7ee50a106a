/*
 * Pairs display text with any value; ToString returns Text, so list controls show the text while
 * code reads Value.
 */
namespace ColorMeasure_APP_x86
{
	public class ComboboxItem
	{
		private string m_Text;

		private object m_Value;

		public string Text
		{
			get
			{
				return this.m_Text;
			}
			set
			{
				this.m_Text = value;
			}
		}

		public object Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				this.m_Value = value;
			}
		}

		public override string ToString()
		{
			return this.Text;
		}
	}
}
