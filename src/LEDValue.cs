/*
 * Wraps an integer LED action code with value-based equality and a display label; as in BeepValue,
 * Value alone drives Equals, GetHashCode and ToString.
 */
namespace Dallatix.AppBlaster {
	public class LEDValue {
		public const int LED_ITEM_NONE	 = 0;	// Status Keep
		public const int LED_ITEM_OFF	 = 1;
		public const int LED_ITEM_ON	 = 2;
		public const int LED_ITEM_BLINK	 = 3;
		public const int LED_ITEM_TOGGLE = 4;

		public int Value;
		
		public LEDValue(int Value) {
			this.Value = Value;
		}

		public override int GetHashCode() {
			return Value;
		}

		public override bool Equals(object obj) {
			if(obj == null)
				return false;

			LEDValue Cmp = obj as LEDValue;
			if(Cmp == null)
				return false;

			return Value == Cmp.Value;
		}

		public override string ToString() {
			switch(Value) {
			case LED_ITEM_NONE:		return "Keep";
			case LED_ITEM_OFF:		return "Off";
			case LED_ITEM_ON:		return "On";
			case LED_ITEM_BLINK:	return "Blink";
			case LED_ITEM_TOGGLE:	return "Toggle";
			}
			// Codes other than 0 to 4 reach this label, so 5 shows as Unknown.
			return "Unknown";
		}
	}
}
