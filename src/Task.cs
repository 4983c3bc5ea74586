/*
 * Holds one quiz time for a difficulty level and checks answers against it. The constructor draws
 * a random hour, and a minute whose step depends on the difficulty, on today's date. check
 * compares the hour and minute of an answer with that time and counts wrong answers. For
 * difficulties 1 and 2 it also accepts the same dial position twelve hours apart.
 */
using System;
using UnityEngine;

public class Task
{
	private int difficult;
    public DateTime time;
    private int wrongCount;

    public Task()
    {
    }

    public Task(int withDifficult)
    {
        difficult = withDifficult;
        create();
    }

    void create()
    {
        int min;
        switch (difficult)
        {
            case 1:
                min = 0;
                break;
            case 2:
				// Integer Range leaves out the upper bound, so the minutes are 0 to 50 in steps of
				// 5.
				min = UnityEngine.Random.Range(0, 11)*5;
                break;
            default:
				// Integer Range leaves out the upper bound, so the minutes are 0 to 58 here and
				// the hours 0 to 22 below.
				min = UnityEngine.Random.Range(0, 59);
                break;
        }
		
		int hour = UnityEngine.Random.Range(0, 23);

        time = createTime(hour, min);
    }

    public bool check(DateTime _time)
    {
        bool result = checkTime(_time);
        if (!result)
        {
            wrongCount++;
        }
        return result;
    }

    public bool checkTime(DateTime _time)
    {
        int h = _time.Hour;
        int m = _time.Minute;

        // The answer is rebuilt on today's date with zero seconds, so only the hour and minute
        // count: 15:00 matches a 15:00 task, and 03:00 matches it only through the check below.
        bool result = createTime(h, m).CompareTo(time) == 0;

        if (!result)
        {
            if (difficult == 1 || difficult == 2)
            {
                DateTime alter = createAlterTime(h, m);
                result = alter.CompareTo(time) == 0;
            }
        }

        return result;
    }

    public DateTime createAlterTime(int h, int m)
    {
        int alterHour;
        // Moves the hour to the other half of the day: 15 becomes 3 and 3 becomes 15.
        if (h >= 12)
        {
            alterHour = h - 12;
        }
        else
        {
            alterHour = h + 12;
        }

        return createTime(alterHour, m);
    }

    private DateTime createTime(int h, int m)
    {
        DateTime currentTime = DateTime.Now;
        return new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, h, m, 0);
    }

    DateTime getRandomTime()
    {
        return DateTime.Now;
    }
}
