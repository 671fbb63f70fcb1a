/*
 * Three status values: ok, file not found, or file modified.
 */
namespace ObveVex.Revit.Excel2R.Models
{
	public enum ViewState
	{
		Ok,
		FileNotFound,
		FileModified
	}
}
