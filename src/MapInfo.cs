/*
 * Map record; Unity serializes Name and fromLevel, but not the private index set through setIndex.
 */
using UnityEngine;

[System.Serializable]
public class MapInfo {
	public string Name;
	public int fromLevel;

	private int index;
	public int getIndex(){
		return index;
	}
	public void setIndex( int index ){
		this.index = index;
	}
}
