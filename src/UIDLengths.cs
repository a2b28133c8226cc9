/*
 * Holds the allowed UID lengths, built from one value, a list, an inclusive range or a stepped
 * range, or read back in the Count-then-Length layout Serialize writes, and offers them in a combo
 * box.
 */
using System;
using System.Windows.Forms;

namespace Dallatix.AppBlaster {
	public class UIDLengths
	{
		public int[] Lengths;

		public UIDLengths(int Length)
		{
			Lengths = new int[1];
			Lengths[0] = Length;
		}

		/// <summary>
		/// A caller passing an int array hands over that same array, since it is stored without
		/// copying.
		/// </summary>
		public UIDLengths(params int[] Lengths)
		{
			this.Lengths = Lengths;
		}

		/// <summary>
		/// Two int arguments bind to this overload rather than the params list, so UIDLengths(4,10)
		/// yields 4 through 10.
		/// </summary>
		public UIDLengths(int MinLength, int MaxLength)
		{
			Lengths = new int[MaxLength - MinLength + 1];

			for(int i = MinLength;i <= MaxLength;++i)
				Lengths[i - MinLength] = i;
		}

		/// <summary>
		/// Step must be positive; with (4,11,3) the array has 3 slots holding 4, 7 and 10.
		/// </summary>
		public UIDLengths(int MinLength, int MaxLength, int Step)
		{
			Lengths = new int[(MaxLength - MinLength) / Step + 1];

			for(int i = MinLength;i <= MaxLength;i += Step)
				Lengths[(i - MinLength) / Step] = i;
		}

		public UIDLengths(ByteReader br)
		{
			Lengths = new int[br.ReadInt()];

			for(int i = 0;i < Lengths.Length;++i)
				Lengths[i] = br.ReadInt();
		}

		public void FillComboBox(ComboBox cb)
		{
			cb.Items.Clear();

			// When there are several lengths, an entry for 0 goes ahead of them and ends up
			// selected.
			if(Lengths.Length == 0)
				throw new ApplicationException("Internal error 1871");
			else if(Lengths.Length > 1)
				cb.Items.Add(new BitCountItem(0));

			foreach(int l in Lengths)
				cb.Items.Add(new BitCountItem(l));

			cb.SelectedIndex = 0;										// Zuerst im Array immer Kopieren enthalten
		}

		public void Serialize(ProjectWriter bw)
		{
			bw.DescendStructure("UIDLengths");
			bw.WriteInt(Lengths.Length,"Count");

			foreach(int Length in Lengths)
				bw.WriteInt(Length,"Length");

			bw.AscendStructure();
		}
	}
}
