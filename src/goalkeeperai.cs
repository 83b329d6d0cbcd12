/*
 * Drives the AI goalkeeper's Animator: each save call sets direction and height parameters, jumps
 * partway into a save clip, and hides the KEEPERAI objects that onher shows. isactiveme, set in
 * Start, lets gamecontroller switch this component on.
 */
using UnityEngine;
using System.Collections;

public class goalkeeperai : MonoBehaviour
{
	public GameObject gk;
	public GameObject[] KEEPERAI;
	private Animator animator;
	public static bool isactiveme;
	public static bool isstop;
	
    // Use this for initialization
	
    void Start()
    {
		isactiveme = true;
        animator = GetComponent<Animator>();
    }
	
    // Update is called once per frame
    void Update()
    {
		if(isstop)
		{
			animator.SetInteger("move",0);
		}
        
    }
	
    /// <summary>
    /// Sets direction 1 and starts the save clip at 80 percent of its length; moveright does the
    /// same with direction 0.
    /// </summary>
    public void moveleft(float height)
    {
		
        animator.SetFloat("direction",1f);
		animator.SetFloat("height",height);
		animator.Play("save",0,0.8f);
		StartCoroutine(waiter());
    }
    public void moveright(float height)
    {
		animator.SetFloat("direction",0f);
		animator.SetFloat("height",height);
		animator.Play("save",0,0.8f);
		StartCoroutine(waiter());
    }
    /// <summary>
    /// isstop makes Update hold move at 0 for the two seconds that waitermiddle waits.
    /// </summary>
    public void moveCENTER(float height)
    {
		isstop = true;
		animator.SetFloat("height",height);
		animator.Play("save center",0,0.1f);
		StartCoroutine(waitermiddle());
    }
	public void onher()
	{
		for (int i=0;i<KEEPERAI.Length;i++)
		{
			KEEPERAI[i].SetActive(true);
			
		}
	}
	private IEnumerator waitermiddle()
	{
				for (int i=0;i<KEEPERAI.Length;i++)
				{
					KEEPERAI[i].SetActive(false);
					
				}
		yield return new WaitForSeconds(2);
		isstop = false;
	}
	
	private IEnumerator waiter()
	{
				for (int i=0;i<KEEPERAI.Length;i++)
				{
					KEEPERAI[i].SetActive(false);
					
				}
		yield return new WaitForSeconds(0);

	}
}
