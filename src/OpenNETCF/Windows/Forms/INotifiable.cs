using System;

namespace OpenNETCF.Windows.Forms
{
	/// <summary>
	/// This interface defines an object that can be notified form the system
	/// </summary>
	public interface INotifiable
	{
		/// <summary>
		/// This funcion is called by the system when the object has been notified
		/// </summary>
		/// <param name="notifydata">The NOTIFICATIONDATA structure pointer</param>
		void Notify(IntPtr notifydata);
	}
}
