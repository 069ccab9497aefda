/*
 * Holds one snapshot of saved game progress in private fields, each read and written through a get
 * and set pair with no checks. Being marked serializable lets a BinaryFormatter write and read all
 * these fields, private ones included, as one object. The array setters keep the caller's array
 * reference rather than a copy, so later changes to that array show through the getter.
 */
using UnityEngine;

/// <summary>
/// The binary format records fields by name, so renaming or removing a field here can stop older
/// save files from reading back.
/// </summary>
[System.Serializable]
class GameData{

	bool isGameStartedFirstTime;
	bool isMusicOn;
	int coins;
	/// <summary>
	/// Arrays stay null until set, and nothing here fixes their lengths.
	/// </summary>
	bool[] archievements;
	bool[] levels;
	int[] highScoreOfLevels;
	int idiom;
	int[] habilities;
	/// <summary>
	/// An unset DateTime field holds the default value, DateTime.MinValue, the same value a new
	/// System.DateTime() gives.
	/// </summary>
	System.DateTime DateTimeForPostingOnFacebook;
	System.DateTime DateTimeForPostingOnTwitter;
	System.DateTime DateTimeForWatchVideoRewarded;

	public GameData(){

	}
	public void setDateTimeForWatchVideoRewarded(System.DateTime DateTimeForWatchVideoRewarded){
		this.DateTimeForWatchVideoRewarded = DateTimeForWatchVideoRewarded;
	}
	public System.DateTime getDateTimeForWatchVideoRewarded(){
		return DateTimeForWatchVideoRewarded;
	}
	public void setDateTimeForPostingOnFacebook(System.DateTime DateTimeForPostingOnFacebook){
		this.DateTimeForPostingOnFacebook = DateTimeForPostingOnFacebook;
	}
	public System.DateTime getDateTimeForPostingOnFacebook(){
		return DateTimeForPostingOnFacebook;
	}
	public void setDateTimeForPostingOnTwitter(System.DateTime DateTimeForPostingOnTwitter){
		this.DateTimeForPostingOnTwitter = DateTimeForPostingOnTwitter;
	}
	public System.DateTime getDateTimeForPostingOnTwitter(){
		return DateTimeForPostingOnTwitter;
	}
	public void setIsGameStartedForFirstTime(bool isGameStartedForFirstTime){
		isGameStartedFirstTime= isGameStartedForFirstTime;
	}
	public bool getIsGameStartedForFirstTime(){
		return isGameStartedFirstTime;
	}
	public void setIsMusicOn (bool isMusicOn){
		this.isMusicOn = isMusicOn;
	}
	public bool getIsMusicOn (){
		return isMusicOn;
	}
	public void setCoins(int coins) {
		this.coins = coins;
	}
	public int getCoins() {
		return coins;
	}
	public void setArchievements(bool[] archievements) {
		this.archievements = archievements;
	}
	public bool[] getArchievements() {
		return archievements;
	}
	public void setLevels(bool[] levels) {
		this.levels = levels;
	}
	public bool[] getLevels(){
		return levels;
	}
	public void setHighScoreOfLevels(int[] highScoreOfLevels) {
		this.highScoreOfLevels = highScoreOfLevels;
	}
	public int[] getHighScoreOfLevels() {
		return highScoreOfLevels;
	}
	public void setIdiom(int idiom){
		this.idiom = idiom;
	}
	public int getIdiom(){
		return idiom;
	}
	public void setHabilities(int[] habilities){
		this.habilities = habilities;
	}
	public int[] getHabilities(){
		return habilities;
	}
}
