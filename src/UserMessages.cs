namespace MegamanGB
{
	/// <summary>
	/// Holds no code: its resources (UserMessages.resx and the per-culture files beside it) are the
	/// texts of the program's messages, looked up through MainForm.GetLocalizedString.
	/// </summary>
	public class UserMessages
	{
	}
}
