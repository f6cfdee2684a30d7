/*
 * Runs a singleton game clock: a coroutine started in Awake waits a speed-scaled interval, raises
 * OnTick, and after periodTicks ticks raises OnPeriodEnd and advances currentPeriod;
 * ChangeTimeSpeed sets the divisor.
 */
using System.Collections;
using UnityEngine;

public class TimePeriod : MonoBehaviour
{
    public static TimePeriod instance;

    [SerializeField] private int periodTicks = 240;
    [SerializeField] private float timeToTick = 5;
    private int timeSpeed = 1;

    public int currentPeriod = 1;
    private int currentTick = 0;

    public event System.Action OnTick;
    public event System.Action OnPeriodEnd;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this);
        }
        StartCoroutine(TickUpdate());
    }

    public void ChangeTimeSpeed(int timeSpeed)
    {
        this.timeSpeed = timeSpeed;
    }

    private IEnumerator TickUpdate()
    {
        while (true)
        {
            while (timeSpeed == 0) yield return new WaitForSeconds(timeToTick);
            // With timeToTick 5 and speed 2, ticks come every 2.5 seconds.
            yield return new WaitForSeconds(timeToTick / timeSpeed);
            OnTick?.Invoke();

            currentTick++;
            if (currentTick >= periodTicks)
            {
                // Raised before the increment, so handlers read the ending period's number.
                OnPeriodEnd?.Invoke();
                currentPeriod++;
                currentTick = 0;
            }
        }
    }
}
