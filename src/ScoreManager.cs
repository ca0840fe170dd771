/*
 * Keeps a running total score, a separate stage score and a per-key best-score table in memory for
 * the session. Instance() creates a carrier GameObject on demand, and Awake registers it, zeroes
 * both scores and keeps it alive across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScoreManager : MonoBehaviour {

	static ScoreManager instance;
	int Score;
	int stageScore;

	/// <summary>
	/// AddComponent runs Awake right away, and Awake sets instance, so the return value is filled
	/// even on the first call.
	/// </summary>
	public static ScoreManager Instance()
	{
		if(instance == null)
		{
			GameObject obj = new GameObject("ScoreManager");
			obj.AddComponent<ScoreManager>();
		}
		
		return instance;
	}

	Dictionary<string, int> HighScores = new Dictionary<string, int>();

	public void ResetScore()
	{
		Score = 0;
		stageScore = 0;
	}

	void Awake()
	{
		if (instance == null) {
			instance = this;
		}
		else if(instance != null && instance != this)
		{
			Destroy(gameObject);
		}

		Score = 0;
		stageScore = 0;

		LoadHighScore();

		DontDestroyOnLoad(gameObject);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public int GetStageScore()
	{
		return stageScore;
	}

	public void AddStageScore(int s)
	{
			stageScore += s;
	}

	public void SetStageScore(int s)
	{
		stageScore = s;
	}

	public int GetScore()
	{
		return Score;
	}

	public void AddScore(int _s)
	{
			Score += _s;	
	}

	public void SetScore(int s)
	{
		Score = s;
	}

	

	public void LoadHighScore()
	{
	}


	/// <summary>
	/// An unknown key returns 0, the default TryGetValue leaves in highScore.
	/// </summary>
	public int GetHighScore(string s)
	{
		int highScore;
		HighScores.TryGetValue(s, out highScore);
		return highScore;
	}

	/// <summary>
	/// Stores the score only for a new key or a strictly higher value. An equal score leaves the
	/// entry unchanged.
	/// </summary>
	public void SetHighScore(string s, int score)
	{
		int highScore;
		if(!HighScores.TryGetValue(s, out highScore) || highScore < score)
		{

			HighScores[s] = score;
	
		}
	}

}
