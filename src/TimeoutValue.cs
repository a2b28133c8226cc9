/*
 * Holds a timeout in milliseconds, compared by value, and renders it either as a plain number for
 * C source or as readable text, with 0 and -1 treated as special cases.
 */
namespace Dallatix.AppBlaster {
	public class TimeoutValue {
		public int Value;
		
		public TimeoutValue(int Value) {
			this.Value = Value;
		}

		public override int GetHashCode() {
			return Value;
		}

		public override bool Equals(object obj) {
			if(obj == null)
				return false;

			TimeoutValue Cmp = obj as TimeoutValue;
			if(Cmp == null)
				return false;

			return Value == Cmp.Value;
		}

		// C source
		public string ToCString() {
			// Emits the raw number, so 0 and -1 appear as such rather than as Instantly or Never.
			return Value.ToString();
		}

		public override string ToString() {
			if(Value == 0)
				return "Instantly";
			else
				if(Value == -1)
					return "Never";
				else {
					// Default Parse
					int ms = Value % 1000;
					// The total is split into hours, minutes, seconds and milliseconds, and only
					// nonzero parts are listed; 3723004 gives 1 Hour, 2 Minutes, 3 Seconds, 4
					// Milliseconds.
					int sec = Value / 1000;
					int s = sec % 60;
					int min = sec / 60;
					int min2 = min % 60;
					int hrs = min / 60;
					
					string Result = "";
					if(hrs > 0) 
						Result = Result + hrs.ToString() + (hrs > 1 ? " Hours" : " Hour");
					if(min2 > 0) {
						if(Result != "")
							Result = Result + ", ";
						Result = Result + min2.ToString() + (min2 > 1 ? " Minutes" : " Minute");
					}
					if(s > 0) {
						if(Result != "")
							Result = Result + ", ";
						Result = Result + s.ToString() + (s > 1 ? " Seconds" : " Second");
					}
					if(ms > 0) {
						if(Result != "")
							Result = Result + ", ";
						Result = Result + ms.ToString() + (ms > 1 ? " Milliseconds" : " Millisecond");
					}

					return Result;
				}
		}
	}
}
