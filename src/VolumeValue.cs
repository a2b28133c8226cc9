/*
 * Wraps a volume number compared by value and shown with a percent sign, for example 80 as 80%; no
 * range is enforced.
 */
namespace Dallatix.AppBlaster {
	public class VolumeValue {
		public int Value;
		
		public VolumeValue(int Value) {
			this.Value = Value;
		}

		public override int GetHashCode() {
			return Value;
		}

		public override bool Equals(object obj) {
			if(obj == null)
				return false;

			VolumeValue Cmp = obj as VolumeValue;
			if(Cmp == null)
				return false;

			return Value == Cmp.Value;
		}

		public override string ToString() {
			return string.Format("{0}%",Value);
		}
	}
}
