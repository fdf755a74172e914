/*
 * Compares two byte arrays element by element; differing lengths mean unequal, and two empty
 * arrays are equal.
 */
namespace Briraria.Collections;

public static class ArrayHelper
{
	public static bool ElementsEqual(byte[] dataA, byte[] dataB)
	{
		Diagnostics.Assert.NotNull(dataA, nameof(dataA));
		Diagnostics.Assert.NotNull(dataB, nameof(dataB));

		if(dataA.Length == dataB.Length)
		{
			for(var index = 0; index < dataA.Length; index++)
			{
				if(dataA[index] != dataB[index])
				{
					return false;
				}
			}
			// Reached only when every position matched.
			return true;
		}

		return false;
	}
}
