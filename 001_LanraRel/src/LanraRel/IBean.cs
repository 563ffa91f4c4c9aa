/*
 * Contract for beans that marshal to and unmarshal from an OctetsStream, with size, index and type
 * accessors.
 */
using System;
namespace LanraRel
{
	public interface IBean
	{
		int initSize();
		int maxSize();
		int getPIndex();
		void setPIndex(int pInd);
		int Type();
		int reType();
		void reset();
		OctetsStream marshal(OctetsStream os);
		OctetsStream unmarshal(OctetsStream os);
	}
}
