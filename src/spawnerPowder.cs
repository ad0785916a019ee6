using UnityEngine;

public class spawnerPowder : MonoBehaviour
{
    public GameObject ObjectToShow;
    public float SpawnTimeDelay = 3;
    // Use this for initialization
    void Start()
    {
    }
    void OnEnable()
    {
        // First spawn comes after SpawnTimeDelay seconds, then one every 2 s while enabled.
        InvokeRepeating("spawn", SpawnTimeDelay, 2f);
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void spawn()
    {
        Instantiate(ObjectToShow, transform.position, ObjectToShow.transform.rotation);
    }
    void OnDisable()
    {
        // Without this the spawns would go on after the object is disabled.
        CancelInvoke("spawn");
    }
}
