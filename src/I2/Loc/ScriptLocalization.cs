namespace I2.Loc
{
	// Place this class to any script that want to get localize terms through scripts
	public static class ScriptLocalization
	{
		public static string Get( string Term ) 
		{ 
			return Get (Term, false, 0); 
		}
		
		public static string Get( string Term, bool FixForRTL )
		{ 
			return Get (Term, FixForRTL, 0); 
		}
		
		/// <summary>
		/// Both shorter overloads end here, with RTL fixing off and a line length of zero unless
		/// given.
		/// </summary>
		public static string Get( string Term, bool FixForRTL, int maxLineLengthForRTL )
		{
			return LocalizationManager.GetTermTranslation( Term, FixForRTL, maxLineLengthForRTL);
		}
	}
}
