/*
 * Wraps an integer beep code so it can be compared and shown as text. Equals and GetHashCode both
 * use only Value, so separate instances holding the same code are equal and hash alike. ToString
 * gives each of the thirteen named codes its own label.
 */
namespace Dallatix.AppBlaster {
	public class BeepValue {
		public const int BEEP_NONE		 = 0;	// Status No Beep
		public const int BEEP_LOW		 = 1;
		public const int BEEP_HIGH		 = 2;
		public const int BEEP_LOWLOW	 = 3;
		public const int BEEP_HIGHHIGH	 = 4;
		public const int BEEP_LOWHIGH	 = 5;
		public const int BEEP_HIGHLOW	 = 6;
		public const int BEEP_LOWLOWLOW	 = 7;
		public const int BEEP_LOWHIGHLOW = 8;
		public const int BEEP_HIGHLOWHIGH= 9;
		public const int BEEP_HIGHHIGHHIGH=10;
		public const int BEEP_ECHO		 =11;
		public const int BEEP_CRAZY		 =12;

		public int Value;
		
		public BeepValue(int Value) {
			this.Value = Value;
		}

		public override int GetHashCode() {
			return Value;
		}

		public override bool Equals(object obj) {
			if(obj == null)
				return false;

			// The as-cast turns an object of another type into null, so it compares unequal
			// instead of throwing.
			BeepValue Cmp = obj as BeepValue;
			if(Cmp == null)
				return false;

			return Value == Cmp.Value;
		}

		public override string ToString() {
			switch(Value) {
			case BEEP_NONE:	  return "No Beep";
			case BEEP_LOW:	  return "Low";
			case BEEP_HIGH:	  return "High";
			case BEEP_LOWLOW: return "Low-Low";
			case BEEP_HIGHHIGH:return "High-High";
			case BEEP_LOWHIGH: return "Low-High";
			case BEEP_HIGHLOW: return "High-Low";
			case BEEP_LOWLOWLOW: return "Low-Low-Low";
			case BEEP_LOWHIGHLOW: return "Low-High-Low";
			case BEEP_HIGHLOWHIGH: return "High-Low-High";
			case BEEP_HIGHHIGHHIGH: return "High-High-High";
			case BEEP_ECHO:		  return "Echo";
			case BEEP_CRAZY:	  return "Crazy";
			}
			// Any code outside 0 to 12, such as 13 or -1, falls through the switch to this label.
			return "Unknown";
		}
	}
}
