/*
 * Holds one fixed value, readable only through an IArgument<T> reference, not the class.
 */
namespace SydeBex.Revit.ExcelReader.Utils
{
	internal class Argument<T> : IArgument<T>
	{
		T IArgument<T>.Value
		{
			get { return _value; }
		}

		public Argument(T value)
		{
			_value = value;
		}

		private readonly T _value;
	}
}
