/*
 * Declares what a tag data reader must provide: a description, a bit count and mask strings,
 * output written to a StreamWriter for a numbered node at several named steps, and saving and
 * loading its state through ProjectWriter and ProjectReader.
 */
using System;
using System.IO;

namespace Dallatix.AppBlaster
{
	public interface ITagDataReader
	{
		String GetDescription();
		int GetDataBitCount();

		String GetLFMask();
		String GetHFMask1();
		String GetHFMask2();

		void GenerateDefinitions(StreamWriter sw, int NodeIndex);
		void GenerateVariables(StreamWriter sw, int NodeIndex);
		void GenerateSetParameter(StreamWriter sw, int NodeIndex);
		void GenerateRequest(StreamWriter sw, int NodeIndex);
		void GenerateOnCardFound(StreamWriter sw, int NodeIndex);
		void GenerateOnCardDone(StreamWriter sw, int NodeIndex);

		void Serialize(ProjectWriter bw);
		void Deserialize(ProjectReader br);

	}
}
