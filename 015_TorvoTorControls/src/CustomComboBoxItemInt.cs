/*
 * A list entry pairing a displayed Text with an int Value. CompareTo orders numerically by Value,
 * ToString gives Text, and Equals, == and != need both Value and Text to match.
 */
using System;

namespace TorvoTor.Controls
{
	public class CustomComboBoxItemInt : IComparable<CustomComboBoxItemInt>
	{
		private string text;
		private int value;

		public CustomComboBoxItemInt()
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

		public int Value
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

		public int CompareTo(CustomComboBoxItemInt other)
		{
			// A null other throws NullReferenceException.
			return Value.CompareTo(other.Value);
		}

		public override bool Equals(object obj)
		{
			return obj is CustomComboBoxItemInt cb && Value == cb.Value && Text == cb.Text;
		}

		public override string ToString()
		{
			return Text;
		}

		public static CustomComboBoxItemInt New(int value, string text)
		{
			return new CustomComboBoxItemInt
			{
				Value = value,
				Text = text
			};
		}

		public static bool operator ==(CustomComboBoxItemInt left, CustomComboBoxItemInt right)
		{
			// left?.Value lifts to int?, so a null operand equals only another null: null == an
			// item with Value 0 gives false, because a null int? is not 0.
			return left?.Value == right?.Value && left?.Text == right?.Text;
		}

		public static bool operator !=(CustomComboBoxItemInt left, CustomComboBoxItemInt right)
		{
			return left?.Value != right?.Value || left?.Text != right?.Text;
		}
	}
}
