/*
 * Holds sound and quality settings in one lazily created shared instance; every constructor call
 * replaces the static reference with the newest object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Singleton_Cls
{

		public static Singleton_Cls instance;

		public int Sound_Mode;
		public int quality_Integer;

		public Singleton_Cls() {
		instance = this;
	}

	public static Singleton_Cls Instance {
		get {
			if (instance == null) {
				instance = new Singleton_Cls ();			
			} 
			return instance;
		}
	}

		void Start ()
		{
				Sound_Mode = PlayerPrefs.GetInt("Sound_Value");
		quality_Integer = PlayerPrefs.GetInt ("Quality_Integer");
		}
}
