/*
 * A list entry pairing a displayed Text with a string Value. ToString gives Text, CompareTo orders
 * by Value alone, and Equals, == and != need both Value and Text to match.
 */
using System;

namespace TorvoTor.Controls
{
	public class CustomComboBoxItem : IComparable<CustomComboBoxItem>
	{
		private string text;
		private string value;

		public CustomComboBoxItem()
		{
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public override string ToString()
		{
			return Text;
		}

		public int CompareTo(CustomComboBoxItem other)
		{
			// Culture-sensitive compare where a null Value sorts before any string; a null other
			// throws NullReferenceException.
			return string.Compare(Value, other.Value);
		}

		public override bool Equals(object obj)
		{
			return obj is CustomComboBoxItem cb && Value == cb.Value && Text == cb.Text;
		}

		public static CustomComboBoxItem New(string value, string text)
		{
			return new CustomComboBoxItem
			{
				Value = value,
				Text = text
			};
		}

		public static bool operator ==(CustomComboBoxItem left, CustomComboBoxItem right)
		{
			// A null operand acts as if both its fields were null, so null == an item whose Value
			// and Text are both null is true.
			return left?.Value == right?.Value && left?.Text == right?.Text;
		}

		public static bool operator !=(CustomComboBoxItem left, CustomComboBoxItem right)
		{
			return left?.Value != right?.Value || left?.Text != right?.Text;
		}
	}
}
