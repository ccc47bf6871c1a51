/// <summary>
/// Each call of hpdownZ lowers the shared GameController.totalEnemies by one.
/// </summary>
[System.Serializable]
public class hpdown : UnityEngine.MonoBehaviour
{
    public virtual void hpdownZ()
    {
        GameController.totalEnemies--;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
