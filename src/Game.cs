/*
 * Runs the clock scene in free play or as a quiz. Level 0 is free play, and the display copies the
 * clock's time every frame. Other levels hide the date, may turn on the repeat button and simple
 * mode, then one second after start create a task, show it and have it spoken. checkTask compares
 * the clock's time with the task, then shows and speaks the result. On success it schedules
 * nextTask, which raises the score and either shows the winner banner or asks a new task. level is
 * set in Awake, so isOn works only after Awake.
 */
using System;
using UnityEngine;

public class Game : MonoBehaviour
{
    public GameObject startBt;
    public GameObject okBtn;
    public GameObject backBtn;
    public GameObject winnerAlert;
    private SettingsManager settings;
    public Result resultUI;
    public DisplayScore scoreUI;
    public Display display;
    private ClockController clockCtrl;
    private LevelObj level;
    private Task task;
    /// <summary>
    /// Holds the previous task, so a new task can be drawn again until its time differs.
    /// </summary>
    private Task oldTask;
    private bool isGame;

    // Use this for initialization
    void Start()
    {
        // Shown in every mode at first; in free play Update replaces it with the clock's time, and
        // in a game startTask replaces it with the task.
        display.setTime(DateTime.Now);

        if (!isOn())
        {
            isGame = false;
            startBt.SetActive(true);
            okBtn.SetActive(false);
            backBtn.SetActive(false);

            scoreUI.gameObject.SetActive(false);
        }
        else
        {
            isGame = true;
            startBt.SetActive(false);
            okBtn.SetActive(true);
            backBtn.SetActive(true);

            scoreUI.gameObject.SetActive(true);

            display.hideDate();

            // Level 4 shows a repeat button in place of the digital readout, so the task time is
            // only heard.
            if (level.num == 4)
            {
                display.activateRepeatBtn();
            }

            if (level.simpleMode)
            {
                display.activateSimpeMode();
            }

            setDisplayScore();
        }

        if (isGame)
        {
            Invoke("startTask", 1f);
        }
    }

    public bool isOn()
    {
        return level.num != 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isGame)
        {
            display.setTime(clockCtrl.currentTime);
        }
    }

    void Awake()
    {
        clockCtrl = gameObject.GetComponent<ClockController>();
        level = Levels.instance.getCurrentLevel();
        settings = GameObject.Find("SettingsManager").GetComponent<SettingsManager>();
    }

    void startTask()
    {
        createTask(false);
    }

    private void createTask(bool isNext)
    {

        task = new Task(level.num);

        compareWithOld();

        showTask();

        sayTask(isNext);
    }

    void compareWithOld()
    {
        if (oldTask != null)
        {
            // Draws again while checkTime accepts the previous time. For levels 1 and 2 this also
            // rejects the same dial position twelve hours apart, because checkTime accepts either
            // half of the day there.
            while (task.checkTime(oldTask.time))
            {
                task = new Task(level.num);
            }
        }
        oldTask = task;
    }

    public void sayTask(bool isNext)
    {
        SoundManager.instance.sayTask(task.time,
                     isNext,
                     settings.needFormat_24(), level.simpleMode);
    }

    public void showTask()
    {
        display.setTime(task.time);
    }

    public void checkTask()
    {
        // check also counts wrong answers inside the task.
        bool result = task.check(clockCtrl.currentTime);

        resultUI.show(result);
        sayResult(result);

        if (result)
        {
            // The delay lets the result feedback play before the next task is spoken; a second OK
            // within it restarts the delay instead of asking a second task.
            CancelInvoke("nextTask");
            Invoke("nextTask", 1f);
        }
    }

    public void sayResult(bool result)
    {
        SoundManager.instance.sayResult(result);
    }

    public void nextTask()
    {
        // When increase returns false, the score display is not updated and only a new task is
        // asked.
        bool increased = level.score.increase();
        if (increased)
        {
            setDisplayScore();

            if (level.score.isFinish())
            {
                showWinnerBanner();
            }
            else
            {
                // Passes true for isNext, unlike the first task created by startTask.
                createTask(true);
            }
        }
        else
        {
            createTask(true);
        }
    }

    public void setDisplayScore()
    {
        scoreUI.setScore(level.score.toString());
    }

    public void showWinnerBanner()
    {
        SoundManager.instance.callWinner(level.num == 4);
        winnerAlert.SetActive(true);
        // Hiding OK means no more answers can be checked after the win.
        okBtn.SetActive(false);
    }
}
