/*
 * Declares a DataPrefs class that has no fields and an empty constructor.
 */
using UnityEngine;
namespace SelteMex
{
	public class DataPrefs
	{
		public DataPrefs ()
		{

		}
	}
}
