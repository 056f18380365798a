namespace Fenvevo.Host.HostController
{
	/// <summary>
	/// Job e-mail notification mode of the driver's administrator settings; the numbers are the
	/// settings file values (NkxpHelper KCPD_JOB_EMAIL_NOTIFICATION_*).
	/// </summary>
	public enum JobEmailNotificationTypes
	{
		OFF = 0,
		UseSpecific = 1,
		Prompt = 2
	}

	/// <summary>
	/// Front panel message mode of the driver's administrator settings; the numbers are the
	/// settings file values (NkxpHelper KCPD_FRONT_PANEL_MESSAGE_*).
	/// </summary>
	public enum FontPanelMessageTypes
	{
		OFF = 0,
		JobName = 1,
		UserName = 2,
		Department = 3
	}
}
