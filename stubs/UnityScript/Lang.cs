// Stand-in for UnityScript's runtime library (UnityScript.Lang): its growable Array and the parseFloat builtin.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
		public new object this[int index]
		{
			get => base[index];
			set
			{
				while (Count <= index) Add(null);
				base[index] = value;
			}
		}

		public int length => Count;
	}

	public static class UnityBuiltins
	{
		public static float parseFloat(int value) => value;
	}
}
