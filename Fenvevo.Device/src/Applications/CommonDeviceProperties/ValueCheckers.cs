using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Checks the text of the text boxes registered with it. While the user types, a text that
	/// CheckIntermediateValue refuses is taken back; CheckAllAndAlarm checks the final texts with
	/// CheckValue and shows ValueDescription for the first box that fails.
	/// </summary>
	public class TextBoxValueChecker
	{
		readonly List<TextBox> textBoxes = new List<TextBox>();
		readonly Dictionary<TextBox, string> lastAccepted = new Dictionary<TextBox, string>();

		public void RegisterTextBox(TextBox textBox)
		{
			textBoxes.Add(textBox);
			lastAccepted[textBox] = textBox.Text;
			textBox.TextChanged += new EventHandler(textBox_TextChanged);
		}

		public virtual bool CheckValue(string s)
		{
			return true;
		}

		/// <summary>Whether a text may stand while it is being typed.</summary>
		public virtual bool CheckIntermediateValue(string s)
		{
			return true;
		}

		/// <summary>Why a value is refused; read after CheckValue.</summary>
		public virtual string ValueDescription
		{
			get { return LocalizeManager.GetLocalized("incorrectValue"); }
		}

		/// <summary>
		/// Checks every registered box. At the first one that fails, selects it and, unless silent,
		/// tells the user why; returns whether all passed.
		/// </summary>
		public bool CheckAllAndAlarm(bool silent)
		{
			foreach (TextBox textBox in textBoxes)
			{
				if (CheckValue(textBox.Text))
					continue;
				textBox.Focus();
				textBox.SelectAll();
				if (!silent)
				{
					Form form = textBox.FindForm();
					MessageBox.Show(form, ValueDescription, form != null ? form.Text : string.Empty,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return false;
			}
			return true;
		}

		void textBox_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (CheckIntermediateValue(textBox.Text))
			{
				lastAccepted[textBox] = textBox.Text;
				return;
			}
			int caret = Math.Max(textBox.SelectionStart - (textBox.Text.Length - lastAccepted[textBox].Length), 0);
			textBox.Text = lastAccepted[textBox];
			textBox.SelectionStart = Math.Min(caret, textBox.Text.Length);
		}
	}

	public static class CharSets
	{
		public enum CharPatterns
		{
			All,
			ANSI_ASCII,
			ANSI_ASCII_KANJI
		}

		const string ASCII = @"\x20-\x7E";
		const string KANJI = @"\u3000-\u30FF\u4E00-\u9FFF\uFF00-\uFFEF";

		/// <summary>The pattern a whole value must match, or null when any character goes.</summary>
		internal static Regex GetPattern(CharPatterns pattern)
		{
			switch (pattern)
			{
				case CharPatterns.ANSI_ASCII:
					return new Regex("^[" + ASCII + "]*$");
				case CharPatterns.ANSI_ASCII_KANJI:
					return new Regex("^[" + ASCII + KANJI + "]*$");
				default:
					return null;
			}
		}

		/// <summary>A device character set by name: "A2" holds the digits an account ID is made of.</summary>
		internal static Regex GetPattern(string charSetName)
		{
			switch (charSetName)
			{
				case "A2":
					return new Regex("^[0-9]*$");
				default:
					throw new ArgumentException("Unknown character set " + charSetName);
			}
		}
	}

	/// <summary>Accepts only characters of one character set.</summary>
	public class TextBoxValueCharSetChecker : TextBoxValueChecker
	{
		readonly Regex pattern;

		public TextBoxValueCharSetChecker(string charSetName)
		{
			pattern = CharSets.GetPattern(charSetName);
		}

		public TextBoxValueCharSetChecker(CharSets.CharPatterns charPattern)
		{
			pattern = CharSets.GetPattern(charPattern);
		}

		public override bool CheckValue(string s)
		{
			return pattern == null || pattern.IsMatch(s ?? string.Empty);
		}

		public override bool CheckIntermediateValue(string s)
		{
			return CheckValue(s);
		}
	}

	/// <summary>Refuses an empty or blank text.</summary>
	public class EmptyStringEditBoxChecker : TextBoxValueChecker
	{
		public override bool CheckValue(string s)
		{
			return !string.IsNullOrEmpty(s) && s.Trim().Length > 0;
		}

		public override string ValueDescription
		{
			get { return LocalizeManager.GetLocalized("StringCannotBeEmpty"); }
		}
	}

	/// <summary>
	/// The B1 rule for names on the newer devices: printable ASCII only, at most maxLength
	/// characters, empty only where allowed.
	/// </summary>
	public class B1Cheker : TextBoxValueChecker
	{
		static readonly Regex b1 = CharSets.GetPattern(CharSets.CharPatterns.ANSI_ASCII);
		readonly int maxLength;
		readonly bool allowEmpty;

		public B1Cheker(int maxLength, bool allowEmpty)
		{
			this.maxLength = maxLength;
			this.allowEmpty = allowEmpty;
		}

		/// <summary>Also registers the text box, when one is given.</summary>
		public B1Cheker(int maxLength, bool allowEmpty, TextBox textBox)
			: this(maxLength, allowEmpty)
		{
			if (textBox != null)
				RegisterTextBox(textBox);
		}

		public override bool CheckValue(string s)
		{
			if (string.IsNullOrEmpty(s))
				return allowEmpty;
			return s.Length <= maxLength && b1.IsMatch(s);
		}
	}

	/// <summary>The sub-name rule of the newer devices: the B1 rule, 32 characters, may be empty.</summary>
	public class SubnameChecker : B1Cheker
	{
		public SubnameChecker()
			: base(32, true)
		{
		}
	}

	/// <summary>Accepts one e-mail address.</summary>
	public class MailTextBoxCheker : TextBoxValueChecker
	{
		static readonly Regex mail = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s.]+$");

		public override bool CheckValue(string s)
		{
			return !string.IsNullOrEmpty(s) && mail.IsMatch(s.Trim());
		}

		public override string ValueDescription
		{
			get { return LocalizeManager.GetLocalized("incorrectMailAddress"); }
		}
	}

	/// <summary>What the user interface language allows.</summary>
	public static class LocaleChecker
	{
		static string Language
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
		}

		public static bool IsJapanChineseKorean
		{
			get { return Language == "ja" || Language == "zh" || Language == "ko"; }
		}

		/// <summary>Account sub-names (the reading of a name) are offered in Japanese only.</summary>
		public static bool IsSubnameAvailable
		{
			get { return Language == "ja"; }
		}
	}
}
