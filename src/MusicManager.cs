/*
 * Plays one background clip at a time on BG_Audio, setting the clip and volume for each music
 * state, and can fade the current track out. The public GoTo methods switch tracks, and
 * OverCurMusic starts a fade that Update drives. The component stays disabled except during a
 * fade, so Update runs only then.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    protected static MusicManager sInstance;
    public static MusicManager instance { get { return sInstance; } }
    void Awake() { sInstance = this; }

    /// <summary>
    /// Starts on the main track. mMusicState defaults to EmptyState, so this first request always
    /// plays.
    /// </summary>
    void Start() { GoToMainMusic(); this.enabled = false; }

    enum MUSIC_STATE
    {
        EmptyState,
        MainState,
        StageState,
        BattleState,
        BattleWinState,
    }
    MUSIC_STATE mMusicState;

    enum SHOW_STATE
    {
        ReadyState,
        StartState,
        CloseState,
        EndState,
    }
    SHOW_STATE mShowState;

    //********************************************
    // 音乐状态
    //********************************************
    void ChangeMusicState(MUSIC_STATE targetState)
    {
        mMusicState = targetState;
        switch (targetState)
        {
            case MUSIC_STATE.EmptyState:
                break;
            case MUSIC_STATE.MainState:
                PlayMusic(MUSIC_STATE.MainState);
                break;
            case MUSIC_STATE.StageState:
                PlayMusic(MUSIC_STATE.StageState);
                break;
            case MUSIC_STATE.BattleState:
                PlayMusic(MUSIC_STATE.BattleState);
                break;
            case MUSIC_STATE.BattleWinState:
                PlayMusic(MUSIC_STATE.BattleWinState);
                break;

        }
    }
    //********************************************
    // 展开收合状态
    //********************************************
    void ChangeShowState(SHOW_STATE targetState)
    {
        // StartState enables Update and moves straight to CloseState, which captures the current
        // volume as the fade's starting point. EndState disables Update and returns to ReadyState.
        mShowState = targetState;
        switch (targetState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                this.enabled = true;
                ChangeShowState(SHOW_STATE.CloseState);
                break;
            case SHOW_STATE.CloseState:
                volume = BG_Audio.volume;
                break;
            case SHOW_STATE.EndState:
                this.enabled = false;
                ChangeShowState(SHOW_STATE.ReadyState);
                break;
        }
    }

    public AudioSource BG_Audio;
    public AudioClip Main_background;
    public AudioClip Stage_background;
    public AudioClip Battle_background;
    public AudioClip BattleWin_background;

    float volume;
    void Update()
    {
        switch (mShowState)
        {
            case SHOW_STATE.ReadyState:
                break;
            case SHOW_STATE.StartState:
                break;
            case SHOW_STATE.CloseState:
                // Volume drops by one per second, so a track at 0.5 fades out in about half a
                // second. Once the volume falls below zero, the fade ends.
                volume -= Time.deltaTime;
                if (volume < 0)
                {
                    ChangeShowState(SHOW_STATE.EndState);
                }
                BG_Audio.volume = volume;
                break;
            case SHOW_STATE.EndState:
                break;
        }
    }
    void GoToTargetMusicState(MUSIC_STATE targetState)
    {
        // A request for the state that is already current is ignored, even if its track has been
        // faded out. A request for a new track ends any running fade before it plays.
        if (mMusicState != targetState)
        {
            if (mShowState != SHOW_STATE.ReadyState)
                ChangeShowState(SHOW_STATE.EndState);
            ChangeMusicState(targetState);
        }
    }

    void PlayMusic(MUSIC_STATE targetState)
    {
        AudioClip Clip = null;

        switch (targetState)
        {
            // Each state sets its own volume before Play, which also replaces any volume left
            // lowered by an earlier fade.
            case MUSIC_STATE.MainState:
                Clip = Main_background;
                BG_Audio.volume = 0.5f;
                break;
            case MUSIC_STATE.StageState:
                Clip = Stage_background;
                BG_Audio.volume = 1.0f;
                break;
            case MUSIC_STATE.BattleState:
                Clip = Battle_background;
                BG_Audio.volume = 0.4f;
                break;
            case MUSIC_STATE.BattleWinState:
                Clip = BattleWin_background;
                BG_Audio.volume = 1.0f;
                break;
        }
        BG_Audio.clip = Clip;
        BG_Audio.Play();
    }


    public void GoToMainMusic() { GoToTargetMusicState(MUSIC_STATE.MainState); }
    public void GoToStageMusic() { GoToTargetMusicState(MUSIC_STATE.StageState); }
    public void GoToBattleMusic() { GoToTargetMusicState(MUSIC_STATE.BattleState); }
    public void GoToBattleWinMusic() { GoToTargetMusicState(MUSIC_STATE.BattleWinState); }
    public void OverCurMusic() { ChangeShowState(SHOW_STATE.StartState); }
}
