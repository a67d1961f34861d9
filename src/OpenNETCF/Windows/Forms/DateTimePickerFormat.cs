namespace OpenNETCF.Windows.Forms 
{
	/// <summary>
	/// Determines the format of a Date and Time control
	/// </summary>
	public enum DateTimePickerFormat
	{
		/// <summary>
		/// Displays the time in the Time format set in Regional Settings
		/// </summary>
		Time,
		/// <summary>
		/// Displays the date in the Short Date format set in Regional Settings
		/// </summary>
		Short,
		/// <summary>
		/// Displays the date in the Long Date format set in Regional Settings
		/// </summary>
		Long,
		/// <summary>
		/// Displays the date and time in a custom format
		/// </summary>
		Custom
	}
}
