/// <summary>
/// Describes one level by its number: builds its Theme and Score from num and sets flags for what
/// the level uses. Level 0, made by the parameterless constructor, has no tasks and no score.
/// Levels 1 and 2 use simple mode, and level 1 also sets needInterval. Levels 3 and 4 set
/// needHardTime with simple mode off, and level 4 is the only level without needETime. hasTasks is
/// true for any positive number. Numbers outside 0 to 4 still get a theme and a score, but every
/// flag stays false.
/// </summary>
public class LevelObj
{
    public int num;
    public Theme theme;
    public Score score;
    public LevelType type;
    public bool needETime;
    public bool needHardTime;
    public bool needInterval;
    public bool needScore;
    public bool simpleMode;

    public LevelObj()
    {
        num = 0;
        setLevel();
    }

    public LevelObj(int number)
    {
        num = number;
        setLevel();
    }

    void setLevel()
    {
        theme = new Theme(num);
        score = new Score(num);

        setFlags();
    }

    public bool hasTasks()
    {
        return num > 0;
    }

    void setFlags()
    {
        switch (num)
        {
            case 0:
                needETime = true;
                needHardTime = true;
                needInterval = false;
                needScore = false;
                simpleMode = false;
                break;
            case 1:
                needETime = true;
                needHardTime = false;
                needInterval = true;
                needScore = true;
                simpleMode = true;
                break;
            case 2:
                needETime = true;
                needHardTime = false;
                needInterval = false;
                needScore = true;
                simpleMode = true;
                break;
            case 3:
                needETime = true;
                needHardTime = true;
                needInterval = false;
                needScore = true;
                simpleMode = false;
                break;
            case 4:
                needETime = false;
                needHardTime = true;
                needInterval = false;
                needScore = true;
                simpleMode = false;
                break;
        }
    }
}
