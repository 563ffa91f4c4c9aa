/*
 * Login screen texts: Load sets the text of the three LocaleText fields from three consecutive
 * strings in declaration order.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class AccountLocaleConfig : Config, ILoadable
	{
		public LocaleText username_input_text;

		public LocaleText password_input_text;

		public LocaleText accountlogin_button_text;

		public AccountLocaleConfig()
		{
		}

		public override void Load(IOctetsReader reader)
		{
			this.username_input_text.text = reader.ReadString();
			this.password_input_text.text = reader.ReadString();
			this.accountlogin_button_text.text = reader.ReadString();
		}

		public override ushort GetMetadataType()
		{
			return 10001;
		}
	}
}
