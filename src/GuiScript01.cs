/*
 * Draws the in-game side panel on every OnGUI pass and turns mouse position and left clicks into
 * changes on the static game state in GameVariables. Each pass counts down a click cooldown,
 * clears the hover code, reads the mouse in GUI coordinates and handles Escape. It then hit-tests
 * and draws the page chosen by GameVariables.guiState, and adds the shared top bar on every page
 * except 4 and 9. Next it prints an info text for the hovered element, and last it applies a
 * click. Hit rectangles are hard-coded pixel boxes and must be kept in step with the draw
 * rectangles by hand. Selected-building stats are read from CreateWorldLvl01 statics, and clicks
 * hand work to other code through flags such as buildNr, upgradeSelectedTower and
 * sellSelectedTower.
 */
using UnityEngine;

public class GuiScript01 : MonoBehaviour 
{
	
	//GUI variables
	public static int mouseOverGui = 0;
	//1 = Exit Game
	int mouseX = 0;//mouse position
	/// <summary>
	/// Both coordinates are in GUI space, with the origin at the top-left, so they can be compared
	/// directly with the Rect values used for drawing.
	/// </summary>
	int mouseY = 0;//mouse position
	/// <summary>
	/// Textures are assigned in the Inspector. Most buttons use a pair of textures: one is drawn
	/// while the button's hover code is set and the other is drawn otherwise.
	/// </summary>
	public Texture GUITexture01; //lives container
	public Texture GUITexture02; //button container
	public Texture GUITexture04; //button container for the question popup
	/// <summary>
	/// Drawn in place of any tower or economy button whose unlock flag is still false, whether or
	/// not it is hovered.
	/// </summary>
	public Texture GUIBtnTextureA01; // button Locked
	public Texture GUIBtnTextureA02; // button Back
	public Texture GUIBtnTextureA03; // button small 01
	public Texture GUIBtnTextureA04; // button small 02
	/// <summary>
	/// A05 and A06 are drawn for the continue button (A06 on hover), and A07 and A08 for the sound
	/// button (A07 on hover).
	/// </summary>
	public Texture GUIBtnTextureA05; // button Sound
	public Texture GUIBtnTextureA06; // button Sound 02
	public Texture GUIBtnTextureA07; // button Sound 03
	public Texture GUIBtnTextureA08; // button Sound 04
	/// <summary>
	/// Research button on page 0; A10 is drawn while hover code 70 is set.
	/// </summary>
	public Texture GUIBtnTextureA09; // button Upgrades
	public Texture GUIBtnTextureA10; // button Upgrades 02
	
	/// <summary>
	/// B01/B02 and B03/B04 are the Build Towers and Build Economy buttons, with the even one drawn
	/// on hover. B05 and B06 are the popup buttons, and B07 is one life icon.
	/// </summary>
	public Texture GUIBtnTextureB01; // button Tower
	public Texture GUIBtnTextureB02; // button Tower 02
	public Texture GUIBtnTextureB03; // button Economy
	public Texture GUIBtnTextureB04; // button Economy 02
	public Texture GUIBtnTextureB05; // button YES
	public Texture GUIBtnTextureB06; // button NO
	public Texture GUIBtnTextureB07; // button Life 01
	
	public Texture GUIBtnTextureC00; // button Windmill base
	public Texture GUIBtnTextureC01; // button Windmill
	
	public Texture GUIBtnTextureD00; // button Smithy base
	public Texture GUIBtnTextureD01; // button Smithy
	
	public Texture GUIBtnTextureE00; // button Academy base
	public Texture GUIBtnTextureE01; // button Academy
	
	/// <summary>
	/// Tower textures come in pairs: the odd one is drawn on hover and the even one otherwise, for
	/// slots 1 to 4.
	/// </summary>
	public Texture GUIBtnTextureT01; // button Tower 1
	public Texture GUIBtnTextureT02; // button Tower 1
	public Texture GUIBtnTextureT03; // button Tower 2
	public Texture GUIBtnTextureT04; // button Tower 2
	public Texture GUIBtnTextureT05; // button Tower 3
	public Texture GUIBtnTextureT06; // button Tower 3
	public Texture GUIBtnTextureT07; // button Tower 4
	public Texture GUIBtnTextureT08; // button Tower 4
	
	/// <summary>
	/// S00/S01 are the sell button in normal and hover state. S02 is the upgrade button at rest,
	/// S03 is its hover state when an upgrade is possible, and S04 is its hover state at max level
	/// or without enough gold.
	/// </summary>
	public Texture GUIBtnTextureS00; // button Sell tower02
	public Texture GUIBtnTextureS01; // button Sell tower
	public Texture GUIBtnTextureS02; // button upgrade
	public Texture GUIBtnTextureS03; // button upgrade
	public Texture GUIBtnTextureS04; // button upgrade
	
	/// <summary>
	/// Upgrade00 is the background of the research grid. Upgrade01 to 03 are overlays on a
	/// still-locked tile: at rest, hovered with enough gold, and hovered without enough gold.
	/// </summary>
	public Texture GUIBtnUpgrade00; // button Upgrade Container
	public Texture GUIBtnUpgrade01; // button Upgrades Locked
	public Texture GUIBtnUpgrade02; // button Upgrade_enough gold
	public Texture GUIBtnUpgrade03; // button Upgrade_not enough gold
	
	/// <summary>
	/// End-page button textures: the 01 variant of each pair is drawn on hover.
	/// </summary>
	public Texture GUIBtnReplay00; // Main Menu
	public Texture GUIBtnReplay01; // 
	
	public Texture GUIBtnKong00; // Kongregate
	public Texture GUIBtnKong01; // 
	
	/// <summary>
	/// Reassigned to GUI.skin.font at the start of every pass.
	/// </summary>
	public Font myFont;
	
	/// <summary>
	/// Click cooldown counted in OnGUI passes, not frames, since Unity can call OnGUI several times
	/// per frame. It starts at 9, so clicks are ignored until it has run down, and it is set back
	/// to 9 after each accepted click.
	/// </summary>
	private int guiCounter = 9;//used for the button OnGui
	void Start() 
	{
		
	}
	
	/// <summary>
	/// Order matters: hover codes are computed before any drawing that depends on them, and the
	/// click is handled last so that it sees the final hover code of this pass.
	/// </summary>
	void OnGUI() 
	{
		GUI.skin.font = myFont;
		
		//GUI Counter
		if(guiCounter >= 0)
		{
			// Stops at -1; a click is accepted once the value is 0 or below, so at least ten
			// passes must pass after a reset.
			guiCounter = guiCounter - 1;
		}
		
		//Sets "MouseOverGUI" to 0 ->no mouse interaction
		mouseOverGui = 0;
		//Get´s mouse position
		mouseX = (int)Input.mousePosition.x;
		// Input.mousePosition has its origin at the bottom-left. For example, with Screen.height
		// 450 and a raw y of 430, mouseY becomes 20, near the top.
		mouseY = (int)(Screen.height - Input.mousePosition.y);
		
			//close popup if person presses "Esc"-key
			if(Input.GetKeyDown("escape") == true && GameVariables.guiState != 9)
			{
				// Escape works as a general cancel: it unpauses, drops any pending build, hides
				// builders and range, returns to page 0 and resets the camera. It is skipped on
				// the end page (state 9). GetKeyDown stays true for the whole frame, so this block
				// can run on several passes of that frame; it gives the same result each time.
				GameVariables.isPaused = false;
				GameVariables.buildNr = 0;
				GameVariables.hideBuilders = true;
				GameVariables.hideRange = true;
				GameVariables.guiState = 0;
				// Requires a root object named exactly "Main Camera" that carries a MouseScript02
				// component.
				GameObject cameraIsIngame = GameObject.Find("/Main Camera");
				MouseScript02 cameraScript = cameraIsIngame.GetComponent<MouseScript02>();
				cameraScript.setPoisition(6, 6, 4);
				cameraScript.setCamState(1);
			}
			// Page 0, the main menu: exit, Build Towers, Build Economy and Research.
			if(GameVariables.guiState == 0)//Page0
			{
				// This top-left box means Exit (1) on page 0 and Back (2) on pages 1, 2, 3 and 5.
				// The sound box tested later starts at x = 110, so at exactly x = 110 the sound
				// code replaces this one.
				if(	((mouseX>= 10 && mouseX<=110) && (mouseY>= 10 &&  mouseY<=45))==true)
				{
					mouseOverGui = 1;
				}
				// One row of buttons at y 220 to 260 with hot slots 35 px wide, starting at x =
				// 15, 55 and 95.
				if(((mouseY>=220 && mouseY<=260)==true))
				{
					if(	(mouseX>= 15 && mouseX<=50)==true)
					{
						mouseOverGui = 3;
					}
					if(	(mouseX>= 55 && mouseX<=90)==true)
					{
						mouseOverGui = 4;
					}
					if(	(mouseX>= 95 && mouseX<=130)==true)
					{
						mouseOverGui = 70;
					}
				}
					
				GUI.color = Color.white;
				// Background panel; it is drawn before the buttons so that they appear on top of
				// it.
				GUI.Label(new Rect(0,20, 200, 200), GUITexture02);
					
				// Each button is drawn from its hover texture or its normal texture, depending on
				// the code set just above.
				if(mouseOverGui == 3)
					GUI.Label(new Rect(15,220,40,40), GUIBtnTextureB02);
				else
					GUI.Label(new Rect(15,220,40,40), GUIBtnTextureB01);
				if(mouseOverGui == 4)
					GUI.Label(new Rect(55,220,40,40), GUIBtnTextureB04);
				else
					GUI.Label(new Rect(55,220,40,40), GUIBtnTextureB03);
					
				//Research
				if(mouseOverGui == 70)
					GUI.Label(new Rect(95,220,40,40), GUIBtnTextureA10);
				else
					GUI.Label(new Rect(95,220,40,40), GUIBtnTextureA09);
			}
			else if(GameVariables.guiState == 1)
			{//Page1
				// Page 1, tower shop: the same row layout with a fourth slot at x = 135, giving
				// codes 7 to 10.
				if(	((mouseX>= 10 && mouseX<=110) && (mouseY>= 10 &&  mouseY<=45))==true)
				{
					mouseOverGui = 2;
				}
				if(((mouseY>=220 && mouseY<=260)==true))
				{
					//tower 01
					if(	(mouseX>= 15 && mouseX<=50)==true)
					{
						mouseOverGui = 7;
					}
					//locked tower 02
					if(	(mouseX>= 55 && mouseX<=90)==true)
					{
						mouseOverGui = 8;
					}
					//locked tower 03
					if(	(mouseX>= 95 && mouseX<=130)==true)
					{
						mouseOverGui = 9;
					}
					//locked tower 04
					if(	(mouseX>= 135 && mouseX<=170)==true)
					{
						mouseOverGui = 10;
					}
				}
					
				GUI.color = Color.white;
				GUI.Label(new Rect(0,20, 200, 200), GUITexture02);
				
				//Tower 01
				if(mouseOverGui == 7)
					GUI.Label(new Rect(15,220,40,40), GUIBtnTextureT01);
				else
					GUI.Label(new Rect(15,220,40,40), GUIBtnTextureT02);
				
				//Tower 02
				if(GameVariables.towerUnlocked01 == true)
				{
					// A locked slot still gets its hover code. This lets the info text show "Has
					// not been Researched", while the click branches ignore locked towers because
					// they also test the unlock flag.
					if(mouseOverGui == 8)
						GUI.Label(new Rect(55,220,40,40), GUIBtnTextureT03);
					else
						GUI.Label(new Rect(55,220,40,40), GUIBtnTextureT04);
				}
				else
					GUI.Label(new Rect(55,220,40,40), GUIBtnTextureA01);//locked
				
				//Tower 03
				if(GameVariables.towerUnlocked02 == true)
				{
					if(mouseOverGui == 9)
						GUI.Label(new Rect(95,220,40,40), GUIBtnTextureT05);
					else
						GUI.Label(new Rect(95,220,40,40), GUIBtnTextureT06);
				}
				else
					GUI.Label(new Rect(95,220,40,40), GUIBtnTextureA01);//locked
				
				//Tower 04
				if(GameVariables.towerUnlocked03 == true)
				{
					if(mouseOverGui == 10)
						GUI.Label(new Rect(135,220,40,40), GUIBtnTextureT07);
					else
						GUI.Label(new Rect(135,220,40,40), GUIBtnTextureT08);
				}
				else
					GUI.Label(new Rect(135,220,40,40), GUIBtnTextureA01);//locked
				
				
				
			}
			else if(GameVariables.guiState == 2)
			{//Page2
				// Page 2, economy shop: three slots, codes 11 to 13 (windmill, smithy, academy),
				// each gated by its economyUnlocked flag.
				if(	((mouseX>= 10 && mouseX<=110) && (mouseY>= 10 &&  mouseY<=45))==true)
				{
					mouseOverGui = 2;
				}
				if(((mouseY>=220 && mouseY<=260)==true))
				{
					//economy 01
					if(	(mouseX>= 15 && mouseX<=50)==true)
					{
						mouseOverGui = 11;
					}
					//economy 02
					if(	(mouseX>= 55 && mouseX<=90)==true)
					{
						mouseOverGui = 12;
					}
					//economy 03
					if(	(mouseX>= 95 && mouseX<=130)==true)
					{
						mouseOverGui = 13;
					}
				}
					
				GUI.color = Color.white;
				GUI.Label(new Rect(0,20, 200, 200), GUITexture02);
				
				//economy 01
				if(GameVariables.economyUnlocked01 == true)
				{
					// The C, D and E texture pairs use 01 on hover and 00 at rest.
					if(mouseOverGui == 11)
						GUI.Label(new Rect(15,220,40,40), GUIBtnTextureC01);
					else
						GUI.Label(new Rect(15,220,40,40), GUIBtnTextureC00);
				}
				else
					GUI.Label(new Rect(15,220,40,40), GUIBtnTextureA01);//Locked
				
				//economy 02
				if(GameVariables.economyUnlocked02 == true)
				{
					if(mouseOverGui == 12)
						GUI.Label(new Rect(55,220,40,40), GUIBtnTextureD01);
					else
						GUI.Label(new Rect(55,220,40,40), GUIBtnTextureD00);
				}
				else
					GUI.Label(new Rect(55,220,40,40), GUIBtnTextureA01);//Locked
				
				//economy 03
				if(GameVariables.economyUnlocked03 == true)
				{
					if(mouseOverGui == 13)
						GUI.Label(new Rect(95,220,40,40), GUIBtnTextureE01);
					else
						GUI.Label(new Rect(95,220,40,40), GUIBtnTextureE00);
				}
				else
					GUI.Label(new Rect(95,220,40,40), GUIBtnTextureA01);//Locked
				
			}
			else if(GameVariables.guiState == 3)//Build tower and economy buildings
			{
				// Page 3 has no button row; only Back is hot at the top. It shows either the
				// pending build or the selected tower or economy building, checked in that order.
				if(	((mouseX>= 10 && mouseX<=110) && (mouseY>= 10 &&  mouseY<=45))==true)
				{
					mouseOverGui = 2;
				}
				
				GUI.color = Color.white;
				GUI.Label(new Rect(0,20, 200, 200), GUITexture02);
				
				// buildNr is set by shop clicks: 1 to 4 for towers and 5 to 7 for economy
				// buildings. Only values 1 to 4 have a name label, so for a windmill (5) only the
				// three instruction lines are shown.
				if(GameVariables.buildNr != 0)
				{
					GUI.color = Color.black;
					//if you have selected to build something
					//display info about it
					if(GameVariables.buildNr == 1)//arrow tower
					{
						GUI.Label(new Rect(30,70,100,30),"Arrow Tower");
					}
					else if(GameVariables.buildNr == 2)
					{
						GUI.Label(new Rect(30,70,100,30),"Pistol Tower");
					}
					else if(GameVariables.buildNr == 3)
					{
						GUI.Label(new Rect(30,70,100,30),"Mage Tower");
					}
					else if(GameVariables.buildNr == 4)
					{
						GUI.Label(new Rect(30,70,100,30),"Cannon Tower");
					}
					GUI.Label(new Rect(30,90,100,30),"Click to Build.");
					GUI.Label(new Rect(30,110,100,30),"Hold 'Ctr' to ");
					GUI.Label(new Rect(30,130,100,30),"build mulitple.");
				}
				else if(GameVariables.towerIsSelected == true)//tower is selected for upgrading or selling
				{
					// Hot column x 5 to 90. y 205 to 245 is upgrade (15) and y 260 to 290 is sell
					// (16); a y between 246 and 259 hits neither.
					if(((mouseX>=5 && mouseX<=90)==true))
					{
						if(mouseY >= 205 && mouseY<=245)
							mouseOverGui = 15;
						else if(mouseY >= 260 && mouseY<=290)
							mouseOverGui = 16;
					}
					GUI.color = Color.black;
					// These stats are statics filled in by CreateWorldLvl01 for the current
					// selection; this script only reads them.
					GUI.Label(new Rect(30,70,100,30),"Level: " + CreateWorldLvl01.tmpBuildingLevel);
					GUI.Label(new Rect(30,90,100,30),"Damage: " + CreateWorldLvl01.tmpTowerDamage);
					GUI.Label(new Rect(30,110,100,30),"Range: " + CreateWorldLvl01.tmpTowerRange);
					GUI.Label(new Rect(30,130,100,30),"Kills: " + CreateWorldLvl01.tmpTowerKills);
					GUI.color = Color.red;
					// The cost line is red when no upgrade is possible (max level) or the gold is
					// too low, and black when the upgrade can be bought.
					if(CreateWorldLvl01.canUpgrade == false)
					{
						GUI.Label(new Rect(30,150,100,30),"Max Level");
					}
					else if(CreateWorldLvl01.hasTheGold == false)
					{
						GUI.Label(new Rect(30,150,100,30),"Cost: " + CreateWorldLvl01.tmpUpgradeCosts);
						GUI.Label(new Rect(30,170,100,30),"(to upgrade)");
					}
					else
					{
						GUI.color = Color.black;
						GUI.Label(new Rect(30,150,100,30),"Cost: " + CreateWorldLvl01.tmpUpgradeCosts);
						GUI.Label(new Rect(30,170,100,30),"(to upgrade)");
					}
							
					GUI.color = Color.white;
					// The hover texture repeats the same test: S04 for a blocked upgrade and S03
					// for an affordable one, so the button shows whether a click would do
					// anything.
					if(mouseOverGui == 15)
					{
						if(CreateWorldLvl01.canUpgrade == false)
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS04);
						}
						else if(CreateWorldLvl01.hasTheGold == false)
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS04);
						}
						else
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS03);
						}
					}
					else
						GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS02);
					
					// The sell button has no condition; clicking code 16 always raises the sell
					// flag.
					if(mouseOverGui == 16)
						GUI.Label(new Rect(0,245,100,100), GUIBtnTextureS01);
					else
						GUI.Label(new Rect(0,245,100,100), GUIBtnTextureS00);
				}
				else if(GameVariables.economyIsSelected == true)//economy building selected for upgrading or selling
				{
					// Same layout as the tower panel but with codes 17 and 18, so clicks raise the
					// economy flags instead of the tower flags.
					if(((mouseX>=5 && mouseX<=90)==true))
					{
						if(mouseY >= 205 && mouseY<=245)
							mouseOverGui = 17;
						else if(mouseY >= 260 && mouseY<=290)
							mouseOverGui = 18;
					}
					GUI.color = Color.black;
					GUI.Label(new Rect(30,70,100,30),"Level: " + CreateWorldLvl01.tmpBuildingLevel);
					// tmpBuildingType picks the text: 1 windmill, 2 smithy, 3 academy. Any other
					// value shows only the level and cost lines.
					if(CreateWorldLvl01.tmpBuildingType == 1)//windmill
					{
						GUI.Label(new Rect(30,90,100,30),"Income: 1 gold");
						GUI.Label(new Rect(30,110,100,30),"inteval: "+CreateWorldLvl01.tmpTimeIncomeWait+"s");
						GUI.Label(new Rect(30,130,100,30),"left: "+CreateWorldLvl01.tmpTimeTillIncome+"s");
					}
					else if(CreateWorldLvl01.tmpBuildingType == 2)//smithy
					{
						GUI.Label(new Rect(30,90,100,30),"Prices :");
						// The per-building share is 2 percent per level; for example, level 3
						// shows "-: 6%". The total comes from buffValue01.
						GUI.Label(new Rect(30,110,100,30),"-: " + (2*CreateWorldLvl01.tmpBuildingLevel) +"%");
						GUI.Label(new Rect(30,130,100,30),"Total +: " + GameVariables.buffValue01 + "%");
					}
					else if(CreateWorldLvl01.tmpBuildingType == 3)//academy
					{
						GUI.Label(new Rect(30,90,100,30),"Damage :");
						// Same 2-percent-per-level display for the academy, with the total taken
						// from buffValue02.
						GUI.Label(new Rect(30,110,100,30),"+: " +  (2*CreateWorldLvl01.tmpBuildingLevel) +"%");
						GUI.Label(new Rect(30,130,100,30),"Total +: " + GameVariables.buffValue02 + "%");
					}
					GUI.color = Color.red;
					if(CreateWorldLvl01.canUpgrade == false)
					{
						GUI.Label(new Rect(30,150,100,30),"Max Level");
					}
					else if(CreateWorldLvl01.hasTheGold == false)
					{
						GUI.Label(new Rect(30,150,100,30),"Cost: " + CreateWorldLvl01.tmpUpgradeCosts);
						GUI.Label(new Rect(30,170,100,30),"(to upgrade)");
					}
					else
					{
						GUI.color = Color.black;
						GUI.Label(new Rect(30,150,100,30),"Cost: " + CreateWorldLvl01.tmpUpgradeCosts);
						GUI.Label(new Rect(30,170,100,30),"(to upgrade)");
					}
							
					GUI.color = Color.white;
					if(mouseOverGui == 17)
					{
						if(CreateWorldLvl01.canUpgrade == false)
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS04);
						}
						else if(CreateWorldLvl01.hasTheGold == false)
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS04);
						}
						else
						{
							GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS03);
						}
					}
					else
						GUI.Label(new Rect(0,200,100,100), GUIBtnTextureS02);
					
					if(mouseOverGui == 18)
						GUI.Label(new Rect(0,245,100,100), GUIBtnTextureS01);
					else
						GUI.Label(new Rect(0,245,100,100), GUIBtnTextureS00);
				}
				
			}
			else if(GameVariables.guiState == 4)//are you sure you want to exit ? page
			{
				// Exit-confirmation popup: two 50×50 hot boxes, code 91 at x 200 to 250 and code
				// 90 at x 319 to 369. The top bar and the top-left box are not tested on this
				// page, so only these two codes can occur.
				if(((mouseY>= 223 && mouseY<=273) && (mouseX>=200 && mouseX<=250) && GameVariables.guiState == 4)==true)
				{
					mouseOverGui = 91;//NO
				}
				if(((mouseY>= 232 && mouseY<=282) && (mouseX>=319 && mouseX<=369) && GameVariables.guiState == 4)==true)
				{
					mouseOverGui = 90;//YES
				}
					
				// The popup background is always drawn; each button texture is drawn on top only
				// while that button is hovered.
				GUI.Label(new Rect(120,70, 300, 300), GUITexture04);
				if(mouseOverGui == 91)
					GUI.Label(new Rect(199,223,50,50), GUIBtnTextureB05);
				if(mouseOverGui == 90)
					GUI.Label(new Rect(319,232,50,50), GUIBtnTextureB06);
			}
			else if(GameVariables.guiState == 5)//Research page
			{
				// Page 5, research: a grid of upgrade tiles below the usual Back box.
				if(	((mouseX>= 10 && mouseX<=110) && (mouseY>= 10 &&  mouseY<=45))==true)
				{
					mouseOverGui = 2;
				}
				
				GUI.color = Color.white;
				GUI.Label(new Rect(0,20, 200, 200), GUITexture02);
				// The container texture holds the whole grid. Tiles that are still locked draw
				// over it, and bought tiles draw nothing, so the container shows through.
				GUI.Label(new Rect(20,220,200, 200), GUIBtnUpgrade00);
				
				// Three rows by four columns of 50 px cells starting at (20, 220), giving codes 30
				// to 33, 34 to 37 and 38 to 41. Edges are shared and later tests win: x = 70 with
				// y = 240 matches both of the first two columns and ends as 31, and y = 270 ends
				// in row two.
				if(((mouseY>=220 && mouseY<=270)==true))
				{
					//10
					if(	(mouseX>= 20 && mouseX<=70)==true)
					{
						mouseOverGui = 30;
					}
					//25
					if(	(mouseX>= 70 && mouseX<=120)==true)
					{
						mouseOverGui = 31;
					}
					//50
					if(	(mouseX>= 120 && mouseX<=170)==true)
					{
						mouseOverGui = 32;
					}
					//100
					if(	(mouseX>= 170 && mouseX<=220)==true)
					{
						mouseOverGui = 33;
					}
				}
				if(((mouseY>=270 && mouseY<=320)==true))
				{
					//15
					if(	(mouseX>= 20 && mouseX<=70)==true)
					{
						mouseOverGui = 34;
					}
					//45
					if(	(mouseX>= 70 && mouseX<=120)==true)
					{
						mouseOverGui = 35;
					}
					//80
					if(	(mouseX>= 120 && mouseX<=170)==true)
					{
						mouseOverGui = 36;
					}
					//140
					if(	(mouseX>= 170 && mouseX<=220)==true)
					{
						mouseOverGui = 37;
					}
				}
				if(((mouseY>=320 && mouseY<=370)==true))
				{
					//45
					if(	(mouseX>= 20 && mouseX<=70)==true)
					{
						mouseOverGui = 38;
					}
					//80
					if(	(mouseX>= 70 && mouseX<=120)==true)
					{
						mouseOverGui = 39;
					}
					//140
					if(	(mouseX>= 120 && mouseX<=170)==true)
					{
						mouseOverGui = 40;
					}
					//340
					if(	(mouseX>= 170 && mouseX<=220)==true)
					{
						mouseOverGui = 41;
					}
				}
				
				
				// Each tile is drawn only while its flag is false. On hover, the gold threshold
				// picks the affordable or unaffordable overlay; the thresholds of 10, 20 and 30
				// per row match the prices charged on click.
				if(GameVariables.economyUnlocked01 == false)
				{
					//Economy 01
					if(mouseOverGui == 30)
					{
						if(GameVariables.gold >= 10)
							GUI.Label(new Rect(20,220,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(20,220,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(20,220,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.goldUnlocked01 == false)
				{
					//Gold 01
					if(mouseOverGui == 31)
					{
						if(GameVariables.gold >= 10)
							GUI.Label(new Rect(70,220,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(70,220,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(70,220,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.towerUnlocked01 == false)
				{
					//Tower 02
					if(mouseOverGui == 32)
					{
						if(GameVariables.gold >= 10)
							GUI.Label(new Rect(125,220,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(125,220,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(125,220,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.upgradeUnlocked01 == false)
				{
					//Upgrade 01
					if(mouseOverGui == 33)
					{
						if(GameVariables.gold >= 10)
							GUI.Label(new Rect(175,220,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(175,220,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(175,220,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.upgradeUnlocked02 == false)
				{
					//Upgrade 02
					if(mouseOverGui == 34)
					{
						if(GameVariables.gold >= 20)
							GUI.Label(new Rect(20,270,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(20,270,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(20,270,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.towerUnlocked02 == false)
				{
					//Tower 03
					if(mouseOverGui == 35)
					{
						if(GameVariables.gold >= 20)
							GUI.Label(new Rect(70,270,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(70,270,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(70,270,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.economyUnlocked02 == false)
				{
					//Economy 02
					if(mouseOverGui == 36)
					{
						if(GameVariables.gold >= 20)
							GUI.Label(new Rect(125,270,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(125,270,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(125,270,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.goldUnlocked02 == false)
				{
					//Gold 02
					if(mouseOverGui == 37)
					{
						if(GameVariables.gold >= 20)
							GUI.Label(new Rect(175,270,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(175,270,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(175,270,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.goldUnlocked03 == false)
				{
					//Gold 03
					if(mouseOverGui == 38)
					{
						if(GameVariables.gold >= 30)
							GUI.Label(new Rect(20,320,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(20,320,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(20,320,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.towerUnlocked03 == false)
				{
					//Tower 04
					if(mouseOverGui == 39)
					{
						if(GameVariables.gold >= 30)
							GUI.Label(new Rect(70,320,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(70,320,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(70,320,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.upgradeUnlocked03 == false)
				{
					//Upgrade 03
					if(mouseOverGui == 40)
					{
						if(GameVariables.gold >= 30)
							GUI.Label(new Rect(125,320,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(125,320,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(125,320,50, 50), GUIBtnUpgrade01);
				}
				
				if(GameVariables.economyUnlocked03 == false)
				{
					//Economy 03
					if(mouseOverGui == 41)
					{
						if(GameVariables.gold >= 30)
							GUI.Label(new Rect(175,320,50, 50), GUIBtnUpgrade02);
						else
							GUI.Label(new Rect(175,320,50, 50), GUIBtnUpgrade03);
					}
					else
						GUI.Label(new Rect(175,320,50, 50), GUIBtnUpgrade01);
				}
				
					
			}
			else if(GameVariables.guiState == 9)//end of game
			{
				// End-of-game page: two hot boxes, 92 for the main-menu button and 93 for the link
				// button below it.
				if(((mouseX>= 10 && mouseX<=180) && (mouseY>= 30 &&  mouseY<=60))==true)
				{
					mouseOverGui = 92;//Main menu
				}
				if(((mouseX>= 12 && mouseX<=105) && (mouseY>= 80 &&  mouseY<=108))==true)
				{
					mouseOverGui = 93;//Kongregate
				}
				
				// A full-panel box with no text is drawn behind the two buttons; the top bar is
				// skipped on this page.
				GUI.Box (new Rect (0,0,600, 450),string.Empty);
				
				if(mouseOverGui == 92)
					GUI.Label(new Rect(10,30,200,200), GUIBtnReplay01);
				else
					GUI.Label(new Rect(10,30,200,200), GUIBtnReplay00);
				
				if(mouseOverGui == 93)
					GUI.Label(new Rect(10,80,100,100), GUIBtnKong01);
				else
					GUI.Label(new Rect(10,80,100,100), GUIBtnKong00);
			
			}
			
			//World size
			if(GameVariables.guiState != 4 && GameVariables.guiState != 9)
			{
				// The top bar is drawn on every page except the popup (4) and the end page (9).
				// Its tests run after the page tests, so codes 5 and 6 replace any page code in
				// the same spot.
				if(((mouseY>= 10 && mouseY<=45) && (mouseX>=110 && mouseX<=140))==true)
				{
					mouseOverGui = 5;//Sound 01
				}
				// The continue box is hot whenever the bar is shown, even when its button is not
				// drawn. The click branch repeats the wave and level check, so a click there
				// changes nothing while the button is hidden.
				if(((mouseY>= 95 && mouseY<=135) && (mouseX>=550 && mouseX<=590))==true)
				{
					mouseOverGui = 6;//Continue button
				}
				GUI.color = Color.white;
				// All layout assumes this 600×450 panel at the top-left of the screen.
				GUI.Box (new Rect (0,0,600, 450),"Game Size");
					
				GUI.color = Color.white;
				// One icon per life, placed at fixed x positions; five icons at most, so 7 lives
				// still show 5 icons and 0 lives show none.
				if(GameVariables.lives >= 1)
					GUI.Label(new Rect(392,20,25,25), GUIBtnTextureB07);
				if(GameVariables.lives >= 2)
					GUI.Label(new Rect(410,20,25,25), GUIBtnTextureB07);
				if(GameVariables.lives >= 3)
					GUI.Label(new Rect(426,20,25,25), GUIBtnTextureB07);
				if(GameVariables.lives >= 4)
					GUI.Label(new Rect(446,20,25,25), GUIBtnTextureB07);
				if(GameVariables.lives >= 5)
					GUI.Label(new Rect(465,20,25,25), GUIBtnTextureB07);
					
				// The lives container is drawn after the icons, so it sits on top of them.
				GUI.Label(new Rect(380,-5, 220, 220), GUITexture01);
				
				GUI.color = Color.black;
				GUI.Label(new Rect(394,68,50,50), GameVariables.gameLevel + "");
				GUI.Label(new Rect(550,20,40,40), GameVariables.gold + " ");
				// The countdown and continue button appear only for wave types 0 and 1 and below
				// level 25.
				if(GameVariables.waveType == 0 || GameVariables.waveType == 1)
				{
					//up to the 25. round one could always pause the next wave
					if(GameVariables.gameLevel < 25)
					{
						// The cast truncates, so 7.9 seconds left is shown as 7.
						GUI.Label(new Rect(560,60,40,40), ((int)GameVariables.timeCounter) + " ");
						GUI.color = Color.white;
						if(mouseOverGui == 6)
							GUI.Label(new Rect(550,95,40,40), GUIBtnTextureA06);
						else
							GUI.Label(new Rect(550,95,40,40), GUIBtnTextureA05);
					}
				}
					
						
				GUI.color = Color.white;
				if(mouseOverGui == 5)
					GUI.Label(new Rect(110,10,35,35), GUIBtnTextureA07);
				else
					GUI.Label(new Rect(110,10,35,35), GUIBtnTextureA08);
						
				//sound slider
				if(GameVariables.showSound == true)
				{
					// The slider is immediate-mode: the returned value is written back every pass,
					// in the range 0 to 10.
					GameVariables.soundVolume = GUI.HorizontalSlider(new Rect(145,23,100,30), GameVariables.soundVolume, 0.0f, 10.0f);
				}
						
				GUI.color = Color.white;
				// The button in the top-left corner switches to its hover texture only for code 2.
				// On page 0 the same spot is code 1, so it stays in its normal texture there.
				if(mouseOverGui == 2)
					GUI.Label(new Rect(5,10,100,40), GUIBtnTextureA04);
				else
					GUI.Label(new Rect(5,10,100,40), GUIBtnTextureA03);
				
			}
			
			//mouse is over nothing do nothing
			if(mouseOverGui == 0)
			{
			}
			else
			{
				//inforamtion page colour
				GUI.color = Color.black;
				// Info text for the hovered element, drawn in black in the panel's text area at
				// (30, 70). Codes 5, 6, 15 to 18 and 90 to 93 have no branch here and show no
				// text.
				if(mouseOverGui == 1)//exit game button
				{
					GUI.Label(new Rect(30,70,100,30),"Exit Game");
				}
				//back button -> goes from economy / research / tower -> basic page
				else if(mouseOverGui == 2)
				{
					GUI.Label(new Rect(30,70,100,30),"Back");
				}
				//click on "Build Towers" button
				else if(mouseOverGui == 3)
				{
					GUI.Label(new Rect(30,70,100,30),"Build Towers");
				}
				//click on "Build Economy" button
				else if(mouseOverGui == 4)
				{
					GUI.Label(new Rect(30,70,100,30),"Build Economy");
				}
				//click on "Reasearch" button
				else if(mouseOverGui == 70)
				{
					GUI.Label(new Rect(30,70,100,30),"Reasearch");
				}
				//Arrow Tower -> click on tower in shop menu
				else if(mouseOverGui == 7)
				{
					GUI.Label(new Rect(30,70,100,30),"Arrow Tower");
					GUI.Label(new Rect(30,90,120,30),"Low Damage");
					// buffValue01 works as a percentage discount, and the cast truncates. For
					// example, with buffValue01 = 15: 10 × 0.15 = 1.5, and 10 − 1.5 = 8.5 becomes
					// 8. The click branch computes the same price.
					int tmpTowerCosts = (int)(10-10*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold < tmpTowerCosts)
						GUI.color = Color.red;
						else
						GUI.color = Color.black;
					// The cost turns red when the current gold is below it; the colour is set back
					// to black afterwards for the next lines.
					GUI.Label(new Rect(30,110,100,30),"Cost: " + tmpTowerCosts);
					GUI.color = Color.black;
				}
				//tower 02 -> pistol tower
				else if(mouseOverGui == 8)
				{
					GUI.color = Color.black;
					if(GameVariables.towerUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Pistol Tower");
						GUI.Label(new Rect(30,90,120,30),"Normal Damage");
						if(GameVariables.gold < 50)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 50");
						GUI.color = Color.black;
					}
					else
					{
						// Locked entries show this two-line note instead of stats.
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//tower 03 -> mage tower
				else if(mouseOverGui == 9)
				{
					if(GameVariables.towerUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Mage Tower");
						GUI.Label(new Rect(30,90,120,30),"High Damage");
						if(GameVariables.gold < 100)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 100");
						GUI.color = Color.black;
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//tower 04 -> cannon TOWER
				else if(mouseOverGui == 10)
				{
					if(GameVariables.towerUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Cannon Tower");
						GUI.Label(new Rect(30,90,120,30),"High Damage");
						if(GameVariables.gold < 500)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 500");
						GUI.color = Color.black;
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//Windmill -> gives you gold
				else if(mouseOverGui == 11)
				{
					if(GameVariables.economyUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Windmill");
						GUI.Label(new Rect(30,90,120,30),"Generates $");
						if(GameVariables.gold < 50)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 50");
						GUI.color = Color.black;
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//Smithy -> lowers the buy prices for econ and tower
				else if(mouseOverGui == 12)
				{
					if(GameVariables.economyUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Smithy");
						GUI.Label(new Rect(30,90,120,30),"Lowers Costs");
						if(GameVariables.gold < 50)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 50");
						GUI.color = Color.black;
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//Academy -> towers have higher damage
				else if(mouseOverGui == 13)
				{
					if(GameVariables.economyUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Academy");
						GUI.Label(new Rect(30,90,120,30),"Upgrades Towers");
						if(GameVariables.gold < 50)
							GUI.color = Color.red;
						else
							GUI.color = Color.black;
						GUI.Label(new Rect(30,110,100,30),"Cost: 50");
						GUI.color = Color.black;
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Has not been");
						GUI.Label(new Rect(30,90,100,30),"Researched");
					}
				}
				//Upgrade-> Windmill from "Research"-menu
				else if(mouseOverGui == 30)
				{
					// Research tiles show the effect once bought, and the level and price while
					// still locked.
					if(GameVariables.economyUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Windmill");
						GUI.Label(new Rect(30,90,100,30),"Generates $");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 1");
						GUI.Label(new Rect(30,90,100,30),"10$");
					}
				}
				//Upgrade-> Gold lvl 1 (+5 bonus)
				else if(mouseOverGui == 31)
				{
					if(GameVariables.goldUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Gold Bonus");
						GUI.Label(new Rect(30,90,100,30),"+5$");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 1");
						GUI.Label(new Rect(30,90,100,30),"10$");
					}
				}
				//Upgrade-> unlocks Pistol Tower
				else if(mouseOverGui == 32)
				{
					if(GameVariables.towerUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Tower 2");
						GUI.Label(new Rect(30,90,100,30),"(Pistol)");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 1");
						GUI.Label(new Rect(30,90,100,30),"10$");
					}
				}
				//Upgrade-> Spells / training
				else if(mouseOverGui == 33)
				{
					if(GameVariables.upgradeUnlocked01 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Training lvl 1");
						GUI.Label(new Rect(30,90,100,30),"+max level");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 1");
						GUI.Label(new Rect(30,90,100,30),"10$");
					}
				}
				//Upgrade 2
				else if(mouseOverGui == 34)
				{
					if(GameVariables.upgradeUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Training lvl 2");
						GUI.Label(new Rect(30,90,100,30),"+max level");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 2");
						GUI.Label(new Rect(30,90,100,30),"20$");
					}
				}
				else if(mouseOverGui == 35)
				{
					if( GameVariables.towerUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Tower 3");
						GUI.Label(new Rect(30,90,100,30),"Wizards");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 2");
						GUI.Label(new Rect(30,90,100,30),"20$");
					}
				}
				else if(mouseOverGui == 36)
				{
					if(GameVariables.economyUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Smithy");
						GUI.Label(new Rect(30,90,100,30),"-Costs");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 2");
						GUI.Label(new Rect(30,90,100,30),"20$");
					}
				}
				else if(mouseOverGui == 37)
				{
					if(GameVariables.goldUnlocked02 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Gold Bonus");
						GUI.Label(new Rect(30,90,100,30),"+10$");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 2");
						GUI.Label(new Rect(30,90,100,30),"20$");
					}
				}
				else if(mouseOverGui == 38)
				{
					if(GameVariables.goldUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Gold Bonus");
						GUI.Label(new Rect(30,90,100,30),"+15$");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 3");
						GUI.Label(new Rect(30,90,100,30),"30$");
					}
				}
				else if(mouseOverGui == 39)
				{
					if( GameVariables.towerUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Tower 3");
						GUI.Label(new Rect(30,90,100,30),"Cannon");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 3");
						GUI.Label(new Rect(30,90,100,30),"30$");
					}
				}
				else if(mouseOverGui == 40)
				{
					if(GameVariables.upgradeUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Training lvl 3");
						GUI.Label(new Rect(30,90,100,30),"+max level");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 3");
						GUI.Label(new Rect(30,90,100,30),"30$");
					}
				}
				else if(mouseOverGui == 41)
				{
					if(GameVariables.economyUnlocked03 == true)
					{
						GUI.Label(new Rect(30,70,100,30),"Academy");
						GUI.Label(new Rect(30,90,100,30),"+damage");
					}
					else
					{
						GUI.Label(new Rect(30,70,100,30),"Upgrade lvl 3");
						GUI.Label(new Rect(30,90,100,30),"30$");
					}
				}
			}
			
			//Mouse click
			if(Input.GetMouseButtonDown(0) && mouseOverGui != 0 && guiCounter <= 0)
			{
				// Needs a left press, a hovered element and an elapsed cooldown.
				// GetMouseButtonDown stays true for the whole frame, and resetting the counter to
				// 9 keeps the later OnGUI passes of that frame from handling the same press again.
				guiCounter = 9;
				// Any accepted click, even on the sound button, cancels a pending build. The tower
				// and economy branches below then set it again when the build is affordable.
				GameVariables.buildNr = 0;
				GameVariables.hideBuilders = true;
				//Exit game
				if(mouseOverGui ==1)
				{
					// Opens the confirmation popup and pauses; Escape or code 90 undoes this.
					GameVariables.guiState = 4;
					GameVariables.isPaused = true;
				}
				//Back
				else if(mouseOverGui == 2 )
				{
					GameVariables.guiState = 0;
				}
				//Build tower
				else if(mouseOverGui == 3 )
				{
					GameVariables.guiState = 1;
				}
				//economy building
				else if(mouseOverGui == 4)
				{
					GameVariables.guiState = 2;
				}
				//upgrade1
				else if(mouseOverGui == 70)
				{
					GameVariables.guiState = 5;
				}
				//sound
				else if(mouseOverGui == 5)
				{
					// Toggles whether the volume slider is drawn in the top bar.
					GameVariables.showSound = !GameVariables.showSound;
				}
				//skip start time
				else if(mouseOverGui == 6)
				{
					if(GameVariables.waveType == 0 || GameVariables.waveType == 1)
					{
						//up to the 25. round one could always pause the next wave
						if(GameVariables.gameLevel < 25)
						{
							// Setting the timer to 0 skips the rest of the wait before the next
							// wave.
							GameVariables.timeCounter = 0.0f;
						}
					}
				}
				//Towers
				else if(mouseOverGui == 7 )
				{
					// Only checks affordability with the discounted price and moves to page 3 with
					// buildNr set; no gold is taken here. For example, a base of 50 with
					// buffValue01 = 10 gives 45.
					int tmpTowerCosts = (int)(10-10*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						// guiInfoState receives the hovered shop code, 7 to 13.
						GameVariables.guiInfoState = 7;
						GameVariables.buildNr = 1;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				else if(mouseOverGui == 8  && GameVariables.towerUnlocked01 == true)
				{
					int tmpTowerCosts = (int)(50-50*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 8;
						GameVariables.buildNr = 2;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				else if(mouseOverGui == 9  && GameVariables.towerUnlocked02 == true)
				{
					int tmpTowerCosts = (int)(100-100*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 9;
						GameVariables.buildNr = 3;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				else if(mouseOverGui == 10  && GameVariables.towerUnlocked03 == true)
				{
					int tmpTowerCosts = (int)(500-500*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 10;
						GameVariables.buildNr = 4;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				//economy
				else if(mouseOverGui == 11  && GameVariables.economyUnlocked01 == true)
				{
					// All three economy buildings use a base price of 50 with the same buffValue01
					// discount.
					int tmpTowerCosts = (int)(50-50*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 11;
						GameVariables.buildNr = 5;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				//economy
				else if(mouseOverGui == 12  && GameVariables.economyUnlocked02 == true)
				{
					int tmpTowerCosts = (int)(50-50*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 12;
						GameVariables.buildNr = 6;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				//economy
				else if(mouseOverGui == 13  && GameVariables.economyUnlocked03 == true)
				{
					int tmpTowerCosts = (int)(50-50*(float)(0.01 * GameVariables.buffValue01));
					if(GameVariables.gold >= tmpTowerCosts)
					{
						GameVariables.guiInfoState = 13;
						GameVariables.buildNr = 7;
						GameVariables.guiState = 3;//got to save menu
					}
				}
				//tower upgrade (in menu ->when selected)
				else if(mouseOverGui == 15)
				{
					// Only raises a flag for other code to handle, and only when both canUpgrade
					// and hasTheGold are true; otherwise the click does nothing.
					if(CreateWorldLvl01.canUpgrade == true)
					{
						if(CreateWorldLvl01.hasTheGold == true)
						{
							GameVariables.upgradeSelectedTower = true;
						}
					}
				}
				//Sell Tower (in menu -> when selected)
				else if(mouseOverGui == 16 )
				{
					// Raises the sell request with no condition; the selling itself is done by the
					// code that reads the flag.
					GameVariables.sellSelectedTower = true;
				}
				//economy upgrade (in menu ->when selected)
				else if(mouseOverGui == 17)
				{
					if(CreateWorldLvl01.canUpgrade == true)
					{
						if(CreateWorldLvl01.hasTheGold == true)
						{
							GameVariables.upgradeSelectedEconomy = true;
						}
					}
				}
				//Sell economy (in menu -> when selected)
				else if(mouseOverGui == 18 )
				{
					GameVariables.sellSelectedEconomy = true;
				}
				//research
				else if(mouseOverGui == 30)//economy 1
				{
					// Research is paid here at once. Testing the flag first means a second click
					// on a bought tile takes no more gold.
					if(GameVariables.economyUnlocked01 == false && GameVariables.gold >= 10)
					{
						GameVariables.economyUnlocked01 = true;
						GameVariables.gold = GameVariables.gold - 10;
					}
				}
				else if(mouseOverGui == 31)//gold 1 (+5 more gold per enemy)
				{
					if(GameVariables.goldUnlocked01 == false && GameVariables.gold >= 10)
					{
						GameVariables.goldUnlocked01 = true;
						GameVariables.gold = GameVariables.gold - 10;
					}
				}
				else if(mouseOverGui == 32)//Tower 2 unlocked (pistol)
				{
					if(GameVariables.towerUnlocked01 == false && GameVariables.gold >= 10)
					{
						GameVariables.towerUnlocked01 = true;
						GameVariables.gold = GameVariables.gold - 10;
					}
				}
				else if(mouseOverGui == 33)//upgrade 1 -> percent + to buff and makes the enemies to spawn faster each wave during game
				{
					if(GameVariables.upgradeUnlocked01 == false && GameVariables.gold >= 10)
					{
						GameVariables.upgradeUnlocked01 = true;
						// Each training level raises maxUpgradeLvl: by 1 here, by 2 for level 2
						// and by 3 for level 3, so 6 in total once all three are bought.
						GameVariables.maxUpgradeLvl++;
						GameVariables.gold = GameVariables.gold - 10;
					}
				}
				else if(mouseOverGui == 34)//upgrade 2 -> percent + to buff and makes the enemies to spawn faster each wave during game
				{
					if(GameVariables.upgradeUnlocked02 == false && GameVariables.gold >= 20)
					{
						GameVariables.upgradeUnlocked02 = true;
						GameVariables.maxUpgradeLvl++;
						GameVariables.maxUpgradeLvl++;
						GameVariables.gold = GameVariables.gold - 20;
					}
				}
				else if(mouseOverGui == 35)//Tower 3 unlocked (mage)
				{
					if(GameVariables.towerUnlocked02 == false && GameVariables.gold >= 20)
					{
						GameVariables.towerUnlocked02 = true;
						GameVariables.gold = GameVariables.gold - 20;
					}
				}
				else if(mouseOverGui == 36)//economy 02
				{
					if(GameVariables.economyUnlocked02 == false && GameVariables.gold >= 20)
					{
						GameVariables.economyUnlocked02 = true;
						GameVariables.gold = GameVariables.gold - 20;
					}
				}
				else if(mouseOverGui == 37)//gold 2 (+15 more gold per enemy)
				{
					if(GameVariables.goldUnlocked02 == false && GameVariables.gold >= 20)
					{
						GameVariables.goldUnlocked02 = true;
						GameVariables.gold = GameVariables.gold - 20;
					}
				}
				else if(mouseOverGui == 38)//gold 3 (+15 more gold per enemy)
				{
					if(GameVariables.goldUnlocked03 == false && GameVariables.gold >= 30)
					{
						GameVariables.goldUnlocked03 = true;
						GameVariables.gold = GameVariables.gold - 30;
					}
				}
				else if(mouseOverGui == 39)//Tower 4 unlocked (cannon)
				{
					if(GameVariables.towerUnlocked03 == false && GameVariables.gold >= 30)
					{
						GameVariables.towerUnlocked03 = true;
						GameVariables.gold = GameVariables.gold - 30;
					}
				}
				else if(mouseOverGui == 40)//upgrade 3 -> percent + to buff and makes the enemies to spawn faster each wave during game
				{
					if(GameVariables.upgradeUnlocked03 == false && GameVariables.gold >= 30)
					{
						GameVariables.upgradeUnlocked03 = true;
						GameVariables.maxUpgradeLvl = GameVariables.maxUpgradeLvl + 3;
						GameVariables.gold = GameVariables.gold - 30;
					}
				}
				else if(mouseOverGui == 41)//economy 03
				{
					if(GameVariables.economyUnlocked03 == false && GameVariables.gold >= 30)
					{
						GameVariables.economyUnlocked03 = true;
						GameVariables.gold = GameVariables.gold - 30;
					}
				}
				//Question popup
				else if(mouseOverGui == 90)//Continue
				{
					// Code 90 closes the popup, returns to page 0 and unpauses.
					GameVariables.guiState = 0;
					GameVariables.isPaused = false;
				}
				else if(mouseOverGui == 91)//End Game
				{
					// Code 91 moves to the end page and leaves isPaused true.
					GameVariables.guiState = 9;
				}
				else if(mouseOverGui == 92)//Main Menu
				{
					// Static fields keep their values across scene loads, so resetValues runs
					// first to keep this run's state out of the next scene 0 session.
					GameVariables.resetValues();
					Application.LoadLevel(0);
				}
				//open kongregate
				else if(mouseOverGui == 93)
				{
					// Opens an external web page through Application.OpenURL; the game itself
					// keeps running.
					Application.OpenURL("http://www.kongregate.com/");
				}
				//do nothing
				else if(mouseOverGui == 98)
				{
				}
			}
	}
}
