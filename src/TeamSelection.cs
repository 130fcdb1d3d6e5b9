/*
 * Shows which of fourteen teams is picked by keeping one highlight panel visible and moving a
 * shared green circle over that team's slot. Every public method does the same three steps: it
 * hides every panel, sets the circle's local position to a fixed grid slot, and turns on one panel
 * by a fixed index. No state is kept between calls apart from which GameObjects are active and
 * where the circle sits, so the methods can be called in any order.
 */
using UnityEngine;

public class TeamSelection : MonoBehaviour {
	/// <summary>
	/// One marker is shared by all teams and moved by localPosition, so its coordinates are
	/// relative to its parent transform.
	/// </summary>
	public GameObject Selected_team_green_circle;
	/// <summary>
	/// Index i is the panel for the i-th selection method, from 0 to 13, so the array needs at
	/// least fourteen entries.
	/// </summary>
	public GameObject[] Selected_team_green_panel;

	public void IndiaSelected()
	{
		// All panels are cleared first, so exactly one stays active afterwards, whichever was
		// active before.
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		// Slots form a grid. The columns are at x = -125, 75 and 275, which are 200 apart. The
		// rows are at y = -2.5, -57, -113 and -167.
		Selected_team_green_circle.transform.localPosition = new Vector3(-125f, -2.5f, 0f);  
		// This runs after the loop, since the loop would otherwise switch this panel off again.
		Selected_team_green_panel [0].SetActive(true);
	}

	public void AustraliaSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(75f, -2.5f, 0f);  
		Selected_team_green_panel [1].SetActive(true);
	}

	public void NewZealandSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(275f, -2.5f, 0f);  
		Selected_team_green_panel [2].SetActive(true);
	}

	public void PakisanSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(-125f, -57f, 0f);  
		Selected_team_green_panel [3].SetActive(true);
	}

	public void SrilankaSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(75f, -57f, 0f);  
		Selected_team_green_panel [4].SetActive(true);
	}

	public void SouthAfricaSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(275f, -57f, 0f);  
		Selected_team_green_panel [5].SetActive(true);
	}

	public void EnglandSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(-125f, -113f, 0f);  
		Selected_team_green_panel [6].SetActive(true);
	}

	public void ZimbabweSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(75f, -113f, 0f);  
		Selected_team_green_panel [7].SetActive(true);
	}

	public void WestIndiesSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(275f, -113f, 0f);  
		Selected_team_green_panel [8].SetActive(true);
	}

	public void IrelandSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(-125f, -167f, 0f);  
		Selected_team_green_panel [9].SetActive(true);
	}

	public void UAEselected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(75f, -167f, 0f);  
		Selected_team_green_panel [10].SetActive(true);
	}

	public void BangladeshSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3(275f, -167f, 0f);  
		Selected_team_green_panel [11].SetActive(true);
	}
	public void ScotlandSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		// The last row has two slots, each halfway between two columns: -25 is midway between -125
		// and 75.
		Selected_team_green_circle.transform.localPosition = new Vector3(-25f, -222f, 0f);  
		Selected_team_green_panel [12].SetActive(true);
	}
	public void AfghanistanSelected()
	{
		for(int i=0;i<Selected_team_green_panel.Length;i++)
		{
			Selected_team_green_panel[i].SetActive(false);
		}
		// 175 is midway between the columns at 75 and 275, on the same y = -222 row as the other
		// last-row slot.
		Selected_team_green_circle.transform.localPosition = new Vector3(175f, -222f, 0f);  
		Selected_team_green_panel [13].SetActive(true);
	}
}
