/*
 * Runs every branching conversation of the game as a frame-by-frame state machine held in fields.
 * whosTalking picks which character's block of steps runs, and dialogIndex picks the step inside
 * that block. Each Update first plays any queued sound, waits out a pending scene change and fades
 * the text back in. It then reads input: with no choice on screen any key adds 1 to dialogIndex,
 * and with a three-line choice a left click on the top, middle or bottom row adds 1, 10 or 20. The
 * input sets hasClicked, and the matching step block later in the same Update writes its line,
 * swaps portraits or animations, may jump dialogIndex elsewhere and clears hasClicked. A closing
 * step sets whosTalking and dialogIndex back to 0 and writes flags on the InteractionsScripts
 * object found in Awake, while one path instead fades the screen and loads the GameOver scene
 * three seconds later.
 */
using UnityEngine;

[System.Serializable]
public class Dialogs : MonoBehaviour {

	/// <summary>
	/// Values 1 to 7 select the blocks that drive baby, mother, bestFriend, spiderQueen (4), maid,
	/// monster and fakehang in that order, with 3 for bestFriend and 4 for spiderQueen. Code here
	/// only ever sets it back to 0 when a conversation ends, so something else has to set it to
	/// start one.
	/// </summary>
	public int whosTalking=0; // which character is being talked to (0 = nobody)
	
	
	
	// references all dialog things
	public  GUIText guiDialogText;
	/// <summary>
	/// Moved beside whichever choice row the mouse is over while a choice is shown, and put back at
	/// local origin otherwise or once a row is picked.
	/// </summary>
	public Transform cursor;
	/// <summary>
	/// Legacy Animation components that get CrossFade calls with named clips as the conversation
	/// moves on.
	/// </summary>
	public  Animation baby;
	public  Animation mother;
	public  Animation bestFriend;
	public Transform spiderQueen;
	public  Animation maid;
	public  Animation monster;
	public  Animation fakehang;
	/// <summary>
	/// Played on every frame in which whosTalking is not 0.
	/// </summary>
	public  Animation Hang; // hang
	// visuals on adventure screen of the current person you're talking to
	public Transform Vbaby;
	public Transform Vmother;
	public Transform VbestFriend;
	public Transform VspiderQueen;
	public Transform Vmaid;
	public Transform Vmonster;
	
	
	
	
	/// <summary>
	/// Found by name in Awake. A conversation's last step writes dialogModeSwitch, and on some
	/// endings HowManyWin and didWin as well.
	/// </summary>
	private InteractionsScripts InteractScript;
	
	
	
	// AUDIO
	
public AudioClip cries;
/// <summary>
/// Requested through playedSound: cries is 1, screams 2, YAAARR 3 and flute 4. next is the click
/// sound for advancing and is played directly by the input code.
/// </summary>
public AudioClip screams;
public AudioClip YAAARR;
public AudioClip next;
public AudioClip flute;




//boolean



	int dialogIndex=0;			// current step of the conversation shown in the dialog box at the bottom.
	/// <summary>
	/// False while a step has put a three-option list on screen. In that state key presses are
	/// ignored and only a left click on one of the three rows sets it back to true.
	/// </summary>
	private bool noChoice=true;
	/// <summary>
	/// Invariant for anyone adding steps: every index that input can reach needs a block that
	/// either clears this flag or redirects dialogIndex to one that does. While this flag is true
	/// the input code is skipped entirely.
	/// </summary>
	private bool hasClicked=false;	// checks if the player clicked or hit any key
	private bool guiTextIsOpaque=true;	// makes things smoothly appear when they show up



//floats


private float waitASec;





//boolean
private bool GameOver=false;

/// <summary>
/// 1 is cries, 2 screams, 3 YAAARR and 4 flute. Other values are left alone.
/// </summary>
int playedSound; // sound to play on the next frame, 0 = none


	/// <summary>
	/// Both lookups run once at start-up. If no object named InteractionCollider exists,
	/// GameObject.Find returns null and the GetComponent call after it throws.
	/// </summary>
	void Awake () 
	{

		
		guiDialogText= GetComponent(typeof(GUIText)) as GUIText;	// this connects the dialog box
		InteractScript = GameObject.Find("InteractionCollider").GetComponent(typeof(InteractionsScripts)) as InteractionsScripts;	// connects the interaction script to this one
		

	}

	
	

	/// <summary>
	/// The order of the sections matters. Input is read before the character blocks, so a press
	/// moves dialogIndex and the block for the new index runs later in the same frame. A block that
	/// jumps dialogIndex to an index whose block sits further down also runs that block in the same
	/// frame, because hasClicked is still set.
	/// </summary>
	void Update () 
	{

	
	
	
		// plays the sound requested by the dialog
		
		if ((playedSound==1)){
			

			
			
			// audio is the AudioSource on this GameObject. Resetting playedSound right after Play
			// means each request plays once and is not restarted on later frames.
			audio.clip=cries;
			audio.Play();
			playedSound=0;
			
		}else if ((playedSound==2)){
			

			audio.clip=screams;
			audio.Play();
			playedSound=0;
			
		}else if ((playedSound==3)){

			
			audio.clip=YAAARR;
			audio.Play();
			playedSound=0;
			
		}else if ((playedSound==4)){
			

			audio.clip=flute;
			audio.Play();
			playedSound=0;
			
		}
		
		// Loads the game over scene after something defined (set time)
if (GameOver)
				{
		// waitASec is an absolute time. For example, game over triggered at Time.time 42.0 sets
		// waitASec to 45.0, and the scene loads on the first frame after 45.0.
		if (Time.time > waitASec)
			{

				// Cleared first so the level load is requested only once.
				GameOver=false;
				Application.LoadLevel("GameOver");

			}
		}
		
		// The else below binds to the inner if. It runs only while a fade is in progress and alpha
		// has reached 1, which ends the fade.
		if (!(guiTextIsOpaque))
		if (guiDialogText.material.color.a < 1)
		{
			// material.color hands back a Color struct, so the changed copy must be written back
			// for the new alpha to take effect.
			var color = guiDialogText.material.color;
			// Alpha grows by the frame time, so text faded to 0 by a press becomes fully visible
			// after about one second.
			color.a += Time.deltaTime;
			guiDialogText.material.color = color;
			
		} else {
			guiTextIsOpaque = true;
		}
		

		
		
		
		// Input is read only during a conversation and only while the last press has been consumed
		// by a step block.
		if ((whosTalking!=0)){
			Hang.Play();
			
			if ((hasClicked==false)){
				// Input.anyKeyDown also covers mouse buttons. Because of the noChoice test, it
				// does nothing while a choice list is shown.
				if ((Input.anyKeyDown)&&(noChoice)){


					// The click sound is skipped while a clip is still playing, so a cry, scream
					// or roar requested by a step is not replaced.
					if (!audio.isPlaying)
						
						{
			
							audio.clip=next;
							audio.Play();
		
						}
					// go to next dialog
					dialogIndex+=1;
					// Every advance sets the text alpha to 0 and starts the fade-in above, so each
					// new line appears gradually.
					var color = guiDialogText.material.color;
					color.a = 0;
					guiDialogText.material.color = color;
					guiTextIsOpaque=false;
					hasClicked=true;
				}
				
				if ((noChoice==false)){
					
					// The rects are in screen pixels with the origin at the bottom-left, as
					// Input.mousePosition uses. The top row spans x 175 to 932 and y 130 to 160,
					// with the middle and bottom rows 50 and 100 pixels lower. They do not
					// overlap, so at most one row matches.
					if (new Rect(175, 130, 757, 30).Contains(Input.mousePosition)){
						cursor.transform.localPosition= new Vector3(0.24f, -0.09f, 0.3f);
					} else if (new Rect(175, 80, 757, 30).Contains(Input.mousePosition)){
						cursor.transform.localPosition= new Vector3(0.24f, -0.118f, 0.3f);
					} else if (new Rect(175, 30, 757, 30).Contains(Input.mousePosition)){
						cursor.transform.localPosition= new Vector3(0.24f, -0.146f, 0.3f);
					} else {
						cursor.transform.localPosition= new Vector3(0, 0, 0);
					}
					
					// The click sound below plays for any left click, even one outside the three
					// rows. Only a click inside a row changes dialogIndex.
					if (Input.GetMouseButtonDown(0)){


						if (!audio.isPlaying)
							
							{
				
								audio.clip=next;
								audio.Play();
			
							}
						// The row offsets are 1, 10 and 20. For example, at mother's choice on
						// step 2, the top row leads to 3, the middle to 12 and the bottom to 22.
						// Each character block has entry steps at those offsets.
						if (new Rect(175, 130, 757, 30).Contains(Input.mousePosition)){
							dialogIndex+=1;
							var color = guiDialogText.material.color;
							color.a = 0;
							guiDialogText.material.color = color;
							guiTextIsOpaque=false;
							cursor.transform.localPosition= new Vector3(0, 0, 0);
							noChoice=true;
							hasClicked=true;
						}
						if (new Rect(175, 80, 757, 30).Contains(Input.mousePosition)){
							dialogIndex+=10;
							var color = guiDialogText.material.color;
							color.a = 0;
							guiDialogText.material.color = color;
							guiTextIsOpaque=false;
							cursor.transform.localPosition= new Vector3(0, 0, 0);
							noChoice=true;
							hasClicked=true;
						}
						if (new Rect(175, 30, 757, 30).Contains(Input.mousePosition)){
							dialogIndex+=20;
							var color = guiDialogText.material.color;
							color.a = 0;
							guiDialogText.material.color = color;
							guiTextIsOpaque=false;
							cursor.transform.localPosition= new Vector3(0, 0, 0);
							noChoice=true;
							hasClicked=true;
						}
					}
				}
			}
		}
		

		

		
		
// THE BROTHER
		if ((whosTalking==1)){
			
			// Step 0 has no hasClicked guard, so its line is rewritten every frame until the first
			// press moves to step 1.
			if ((dialogIndex==0)){
				guiDialogText.text="Hello little brother...";
			}
			
			
			if ((dialogIndex==1)){if (hasClicked){
				
					Vbaby.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="gnnnnNNNNNnn...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
				
					// Shows the choice list. Top leads to 3, middle to 12 and bottom to 22.
					noChoice=false; 
					
					Vbaby.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					baby.CrossFade("Baby_Stand",1.00f); // idle
					guiDialogText.text="- I wish I could have saved you\n\n- Our parents are terrible aren't they?\n\n- Do you want me to sing you a song?";
					hasClicked=false;
				}
			}
			
			// 3 comes from the top choice and 12 from the middle one. Both give the same crying
			// reaction.
			if ((dialogIndex==3)||(dialogIndex==12)){if (hasClicked){
					
					
						// The cries clip plays on the next frame, when the sound section of Update
						// sees this value.
						playedSound=1;
						Vbaby.localScale=new Vector3(1, 1, 1);
						baby.CrossFade("Baby_Gnaaaaaa",1.00f);
					
					
					guiDialogText.text="GNAAAAAAAAAAAAAAAAAA!!!";
					hasClicked=false;
				}
			}
			
			// Both crying branches return to the choice at 2. Its block sits earlier in the frame,
			// so it runs on the next frame; until then hasClicked stays true and input is ignored.
			if ((dialogIndex==4)||(dialogIndex==13)){if (hasClicked){
					dialogIndex=2;
				}
			}
			
			// 22 is the bottom choice. It starts the lullaby run that climbs through 23 to 29 one
			// press at a time.
			if ((dialogIndex==22)){if (hasClicked){
				
					Vbaby.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="nnnnnnn...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==23)){if (hasClicked){
				
					Vbaby.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="Lullaby...\n\nand good night...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==24)){if (hasClicked){
				
					guiDialogText.text="With roses bedight...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==25)){if (hasClicked){
				
					guiDialogText.text="With lilies...\n\no'er spread...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==26)){if (hasClicked){
				
					guiDialogText.text="is baby's wee bed...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==27)){if (hasClicked){
					
					Vbaby.localScale=new Vector3(1, 1, 1);
					baby.CrossFade("Baby_zzzz",1.50f);
					
					guiDialogText.text="zzzz...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==28)){if (hasClicked){
				
					
					Vbaby.localScale=new Vector3(0.01f, 0.01f, 0.01f);
				
					guiDialogText.text="Farewell, brother";
					hasClicked=false;
				}
			}
			// Closing step of the lullaby branch. It counts a win on the interaction script and
			// resets state so another conversation can start at step 0.
			if ((dialogIndex==29)){if (hasClicked){
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
				}
			}

		}
		
	// END OF BROTHER	
		
		
		
// START OF MOTHER
		if ((whosTalking==2)){
			
			// Written every frame until the first press, like every step 0 here.
			if ((dialogIndex==0)){
				guiDialogText.text="Hi Mom";
			}
			
			if ((dialogIndex==1)){if (hasClicked){
				
					Vmother.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Oh dear, it's you my son, how do you do?";
					hasClicked=false;
				}
			}
			
			// Top leads to 3, middle to 12 and bottom to 22.
			if ((dialogIndex==2)){if (hasClicked){
				
					noChoice=false; 
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- Not so well... Can we talk?\n\n- Like you give a shit\n\n- Please mother, we need to talk";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==3)){if (hasClicked){
					
					Vmother.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Not now, mommy is busy";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==4)){if (hasClicked){
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="As usual... But I will talk to you now, like it or not.";
					hasClicked=false;
				}
			}
			
			// Redirect with no hasClicked guard. Reaching 5 by a press also runs the block for 12
			// further down in the same frame, so the player sees that line straight away.
			if ((dialogIndex==5)){
				dialogIndex=12;
			}
			
			// 55 follows the top answer at 53 and 65 follows the middle one. Both jump to 22,
			// whose block is later in this frame and runs at once.
			if ((dialogIndex==55)||(dialogIndex==65)){
				dialogIndex=22;
			}
			
			// Same same-frame jump, from 96 to the step at 24.
			if ((dialogIndex==96)){
				dialogIndex=24;
			}
			
			// Shows its line, then parks dialogIndex at 75 with hasClicked cleared. The 75 choice
			// block therefore does not run now, and the next press goes to 76. For example, the
			// middle choice at 75 gives 85, the next press gives 86, and the press after that
			// gives 76.
			if ((dialogIndex==86)){if (hasClicked){
				
					
						mother.CrossFade("Mother_Stand",0.2f);
					
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					dialogIndex=75;
					guiDialogText.text="You never loved us!";
					hasClicked=false;
				}
			}

			
			// Parks dialogIndex at 52 after showing the line, so the next press lands on the
			// choice at 53. The same pattern of setting one below the target is used for the other
			// jumps here that clear hasClicked.
			if ((dialogIndex==12)){if (hasClicked){
				
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Up",0.2f);
					
					guiDialogText.text="How rude of you my son, don't say such things, be a good boy";
					dialogIndex=52;
					hasClicked=false;
					
				}
			}
			
			// Top leads to 54, middle to 63 and bottom to 73.
			if ((dialogIndex==53)){if (hasClicked){
					
					noChoice=false; 
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- ... I'm sorry mother, I'm quite nervous...\n\n- I've been a good boy all my life!\n\n- a good boy... like my brother?!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==54)){if (hasClicked){
					
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Stand",0.2f);
					
					guiDialogText.text="Maybe you should go play outside, you'll feel better";
					hasClicked=false;
				}
			}
			
			
			
			if ((dialogIndex==63)){if (hasClicked){
					
					
					Vmother.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="And that's why mummy loves you! Now please stop being\n\nimpolite!! Just go play in your room!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==64)){if (hasClicked){
					
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="yes mother... I'm sorry.";
					hasClicked=false;
				}
			}
			
			
			
			// Bottom answer from 53. It continues to 74 and then to the final choice at 75.
			if ((dialogIndex==73)){if (hasClicked){
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="I saw you kill him, before hanging yourself in his bedroom";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==74)){if (hasClicked){
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Up",0.2f);
					
					guiDialogText.text="What kind of nonsense are you blabbering about?!";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==22)){if (hasClicked){
					
					Vmother.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Why do you look so serious? Smile!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==23)){if (hasClicked){
					
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="I don't want to smile to fake happiness..";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==24)){if (hasClicked){
					
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Up",0.2f);
					
					guiDialogText.text="Happiness won't come if you never smile!";
					hasClicked=false;
				}
			}
			
			// Sets 74 so the next press opens the choice at 75 and skips the line at 74.
			if ((dialogIndex==25)){if (hasClicked){
					
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					
					guiDialogText.text="I need a good reason to smile, and smiling to cover lies ain't\n\none.";
					
					dialogIndex=74;
					
					hasClicked=false;
				}
			}

			
			
			// Top leads to 76 and the closing run, middle to 85 and on to 86, which returns to 76,
			// and bottom to 95. From 95 the next press gives 96, which jumps to 24 and later comes
			// back to this choice.
			if ((dialogIndex==75)){if (hasClicked){
				
					noChoice=false; 
					
					
						mother.CrossFade("Mother_Stand",0.2f);
					
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- Stop faking it all now!\n\n- I needed attention, love, and you never gave anything!\n\n- I can't bare all this anymore! I'm losing my mind!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==76)){if (hasClicked){
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="You've always hated father, he was quite horrible with you,\n\nbut instead of facing thruths, you just smile over it as if\n\neverything's fine!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==77)){if (hasClicked){
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="You never wanted children and you hate us for being born\n\nfrom him! You even tried to kill me when I was younger!!\n\nSomehow I did survive, but unable to move nor talk";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==78)){if (hasClicked){
				
					Vmother.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
						mother.CrossFade("Mother_Down",0.2f);
					
					guiDialogText.text="You smile to me like you smile to father, you smile to cover\n\nYOUR OWN HATE!! YOUR OWN CRIME!!";
					hasClicked=false;
				}
			}
			
			// Mother's only ending. It counts a win and resets the conversation.
			if ((dialogIndex==79)){if (hasClicked){
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
					
					
				}
			}
			
			
			if ((dialogIndex==85)){if (hasClicked){
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Up",0.2f);
					
					guiDialogText.text="From what I hear, I gave you more than you deserve!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==95)){if (hasClicked){
					Vmother.localScale=new Vector3(1, 1, 1);
					
						mother.CrossFade("Mother_Up",0.2f);
					
					guiDialogText.text="Oh my poor child, you should smile more, you'd make more\n\nfriends!";
					hasClicked=false;
				}
			}
			
			
			
		}
		
		
		
	// END OF MOM
		

		
		
		
// STARTING THE MONA's PART
		if ((whosTalking==4)){
			
			// The portrait scale and text are set every frame until the first press.
			if ((dialogIndex==0)){
				VspiderQueen.localScale=new Vector3(1, 1, 1);
				guiDialogText.text="Heeeey sweetheart!";
			}
			
			if ((dialogIndex==1)){if (hasClicked){
				
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="Hello miss Mona...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
				
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="You had a very hard time my poor little boy, come here let\n\nme hug you...";
					hasClicked=false;
				}
			}
			
			// Top leads to 4, middle to 13 and bottom to 23.
			if ((dialogIndex==3)){if (hasClicked){
					
					
						
					noChoice=false; 
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- I had a very hard time indeed...\n\n- You hugs does miracles to my troubled mind\n\n- I... no, I don't want any hug from you!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==4)){if (hasClicked){
					
						
					
					guiDialogText.text="...but now I can see how I did not understand at all how my\n\nacts turned things into this really ugly state.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==5)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="You can't blame yourself for all the suffering done, it's not\n\nyour fault at all. You didn't know how things would turn out.\n\nYou only asked for a taste of a hug, that was so cute!";
					hasClicked=false;
				}
			}
			
			// Top leads to 7, middle to 16 and bottom to 26.
			if ((dialogIndex==6)){if (hasClicked){
				
					
						
					noChoice=false; 
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- You're right... It's not my fault at all...\n\n- I did only asked for a hug but that was so stupid\n\n- We all died because of me... how could you say it's cute?!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==7)){if (hasClicked){
				
					guiDialogText.text="Bad things just keep happening around me, I was in shock by\n\nthe death of brother, the suicide of mother... all I asked was\n\njust a hug from the only person who could give one to me!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==8)){if (hasClicked){
				
					guiDialogText.text="I can't keep on with all this madness in my mind... I'll just\n\nbecome more and more depressed... I don't want to fight\n\nanymore... I want my mind full of good things! Please help me...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==9)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="I understand your pain... I'm truly sorry for you... come here,\n\nI'll make you forget everything, I'll give you all the love\n\nyou didn't have...";
					hasClicked=false;
				}
			}
			
			// Ending that loses the game. It is reached from 10 after the top-row path, or from 63
			// after the middle choice at 3 by way of the jump to 60. It does not write any flags
			// on the interaction script.
			if ((dialogIndex==10)||(dialogIndex==63)){if (hasClicked){
					
					
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="";
					whosTalking=0;
					// Game OVER START
					Camera.main.GetComponent<BlackScreen>().fadeSpeed=0.2f;
					// The camera tagged MainCamera needs a BlackScreen component and a method
					// named fadeOut. Its fade speed is set just before the message is sent.
					Camera.main.SendMessage("fadeOut");
					
					waitASec = Time.time + 3; // 3 seconds
					
					// Starts the timer checked near the top of Update, which loads the GameOver
					// scene once waitASec has passed.
					GameOver=true;
					dialogIndex=0;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==16)){if (hasClicked){
					
					guiDialogText.text="I knew you were his mistress, and when the monster came out,\n\neverything turned red... Rage, blood, death, everywhere... It's\n\nthe scariest thing of my life...";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==17)){if (hasClicked){
				
					guiDialogText.text="You've always been good to me, even now you're trying to\n\nease my pain... But I can't keep on being so passive, blame the\n\nothers, get depressed and endure silently...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==18)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="You're brave... you choose to fight even though everything is\n\nso messed up! I wonder if we saw the same thing though...\n\nAnyway, I hope you will find enough hope to fight reality.";
					hasClicked=false;
				}
			}
			
			// Winning ending, reached through 16, 17 and 18 from the middle choice at 6. The
			// spider queen object is moved and turned as it closes.
			if ((dialogIndex==19)){if (hasClicked){
					
				
							VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					spiderQueen.position=new Vector3(4.3102584f, 1.546132f, 0.2721838f); // put her out to the right
					spiderQueen.eulerAngles=new Vector3(80, 130.6f, 130);
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
					
				}
			}
			

			
			if ((dialogIndex==26)){if (hasClicked){
				
					
					guiDialogText.text="It was predictable! There was nothing I could do! You've\n\nalways been the only person kind to me!";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==27)){if (hasClicked){
				
					
					guiDialogText.text="But being father's mistress it HAD to turn out ugly someday!\n\nYou knew it would happen! you knew me since I was a kid!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==28)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="You should calm down, You're blaming the wrong person.\n\nFeelings are talking, not you.";
					// Sets 6 with hasClicked cleared, so the choice at 6 is not shown again. The
					// next press goes to 7 and down the path that ends at the game-over step 10.
					dialogIndex=6;
					hasClicked=false;
				}
			}
			
			// Ending for the bottom choice at 3, reached from 23. It switches dialog mode off but
			// counts no win.
			if ((dialogIndex==24)){if (hasClicked){
				
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					print("out");
					dialogIndex=0;
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==13)){if (hasClicked){
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Come here my boy...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==14)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="I feel... sleepy...";
					// Parks at 60, so the next presses run 61, 62 and then 63, the game-over step.
					dialogIndex=60;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==61)){if (hasClicked){
					
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="Don't fight against everything, let things go and just get\n\npleasure where you can, when you find some...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==62)){if (hasClicked){
					VspiderQueen.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="You're right... It's so hard to struggle against a life you didn't\n\nasked for...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==23)){if (hasClicked){
				
					VspiderQueen.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Fine, no need to freak out...";
					hasClicked=false;
				}
			}
			

			




			
		}
		
		
		
		
		
// BESTFRIEND
		
		
		
		
		
		
		
		
		
		
		
		if ((whosTalking==3)){
			
			// Written every frame until the first press.
			if ((dialogIndex==0)){
				guiDialogText.text= "Hello man." ;
			}
			
			
			
			if ((dialogIndex==1)){if (hasClicked){
				
					VbestFriend.localScale=new Vector3(1, 1, 1);
					bestFriend.CrossFade("BestFriend_Hey",0.3f);
					guiDialogText.text="Heeeey if it isn't my best friend! What's up?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
					bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="I guess I can't say I'm fine, but you already know... you were\n\nthere when it all happened...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==3)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Yeah I saw it all, I saw everything, but the monster burned\n\nmy eye, it did hurt a lot! But everything's fine now, right?\n\nHe can keep my eye... Let's do something fun.. Let's play!";
					hasClicked=false;
				}
			}
			
			// Top leads to 5, middle to 14 and bottom to 24.
			if ((dialogIndex==4)){if (hasClicked){
					bestFriend.CrossFade("BestFriend_Stand",0.3f);
						
					noChoice=false; 
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- How did you get burned?\n\n- I don't feel like playing... and I can't move much anyway...\n\n- No, we're not playing. We'll never play again!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==5)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="It's the monster... when he appeared, everything went blurry!\n\nI felt like disappearing for a while... Then I was here, dunno\n\nwhy... Anyway, now I can forget about dating girls...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==6)){if (hasClicked){
							bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="You weren't dating any girl before anyway...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==7)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Hahahahahaha! You're right, and since we're dead, we should\n\njust have some fun, ease our mind by playing some games!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==8)){if (hasClicked){
							bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="Not now... maybe later...";
					hasClicked=false;
				}
			}
			
			// Shared ending that counts no win, reached from several branches: 9 after 5 to 8, 19
			// after 18, 38 after 37, 64 after 62 to 63, and 82 after 81.
			if ((dialogIndex==9)||(dialogIndex==19)||(dialogIndex==38)||(dialogIndex==64)||(dialogIndex==82)){if (hasClicked){
					
								VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
								bestFriend.CrossFade("BestFriend_Stand",0.3f);
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					print("out");
					dialogIndex=0;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==14)){if (hasClicked){
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
								bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="We don't need to move, actually, we never needed to move\n\nto play together!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==15)){if (hasClicked){
				
					bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="What do you mean, we never moved? We did climbed trees,\n\nand we ran through forests together!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==16)){if (hasClicked){
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Yeah we did all that, and we can do it again right now!\n\nCome on, let's do it!";
					hasClicked=false;
				}
			}
			
			// Top leads to 18, middle to 27 and bottom to 37.
			if ((dialogIndex==17)){if (hasClicked){
						
					noChoice=false; 
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- I don't understand...\n\n- Do you mean, let's imagine we do that again?\n\n- I'd really love to but I can't move no more!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==18)){if (hasClicked){
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Huuumm... Maybe you should rest a bit, you look tired...";
					hasClicked=false;
				}
			}

			
			// Parks at 70, so the next press reaches 71 and the winning run 71 to 77.
			if ((dialogIndex==27)){if (hasClicked){
					
					guiDialogText.text="wait... that's what we did... I've never been able to move since\n\nmother...almost killed me...How did we play?...you...";
					dialogIndex=70;
					hasClicked=false;
				}
			}
			
			
			
			if ((dialogIndex==37)){if (hasClicked){
					bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="Arrrr whatever... We'll talk again later!";
					hasClicked=false;
				}
			}
			
			
			
			if ((dialogIndex==24)){if (hasClicked){
				
					guiDialogText.text="You're my best friend, you helped me out to keep my sanity\n\nwhen madness came and almost had me...I don't think I would\n\nhave survived without you...";
					hasClicked=false;
				}
			}
			
			// Parks at 60, so the next press opens the choice at 61.
			if ((dialogIndex==25)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Down",0.3f);
					
					VbestFriend.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="You're starting to freak me out buddy, what the hell are you\n\ntalking about?";
					dialogIndex=60;
					hasClicked=false;
				}
			}
			
			// Top leads to 62, middle to 71, the same winning run that 27 reaches, and bottom to
			// 81.
			if ((dialogIndex==61)){if (hasClicked){
				
					bestFriend.CrossFade("BestFriend_Stand",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					noChoice=false; 
					guiDialogText.text="- You really, really sucks at playing games with me!\n\n- We both know why we both know what I'm about to do...\n\n- I just don't want to play games anymore, I'm an adult now.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==62)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="That's what you think, I'll get you next time!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==63)){if (hasClicked){
				
					
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="Naaaahh you always say that, I'll see you around!";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==81)){if (hasClicked){
					bestFriend.CrossFade("BestFriend_Hey",0.3f);
					VbestFriend.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="Yeah you had a hug with that spider queen now your best\n\nfriend can be forgotten... whatever man...";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==71)){if (hasClicked){
				
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="You're my imaginary best friend! You never existed! That's\n\nwhy you're the best friend I could never have in real!\n\nYou're whatever what I want you to be!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==72)){if (hasClicked){
					guiDialogText.text="...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==73)){if (hasClicked){
				
					guiDialogText.text="Even though you prevented me from becoming mad...\n\nIn moments when reality was unbearable... I want to face\n\nreality now. I won't talk to you anymore.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==74)){if (hasClicked){
					
					VbestFriend.localScale=new Vector3(1, 1, 1);
					bestFriend.CrossFade("BestFriend_Stand",0.3f);
					
					guiDialogText.text="Don't worry, I understand... it doesn't matters to me, you\n\nknow. I'm still in your memory, in fact it only matters to you!\n\nFarewell, buddy...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==75)){if (hasClicked){
					
					VbestFriend.localScale=new Vector3(1, 1, 1);
					bestFriend.CrossFade("BestFriend_Hey",0.3f);
					guiDialogText.text="One last word : Beware of the Spider Queen!\n\nShe can convince you to give up!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==76)){if (hasClicked){
				bestFriend.CrossFade("BestFriend_Down",0.3f);
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="I know...";
					hasClicked=false;
				}
			}
			
			
			// Best friend's only winning ending. It counts a win and resets state.
			if ((dialogIndex==77)){if (hasClicked){
					
					VbestFriend.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
				}
			}
			

		}
		
// END OF BEST FRIEND PART
		
		
		
		
		
		
		
		
		
// START OF MAID
		if ((whosTalking==5)){
			
			// The CrossFade, portrait scale and text are reapplied every frame until the first
			// press.
			if ((dialogIndex==0)){
				maid.CrossFade("Maid_Blabla",0.3f);	// starting animation
				Vmaid.localScale=new Vector3(1, 1, 1);
				guiDialogText.text= "My my, it's so dirty!" ;
			}
			
			
			if ((dialogIndex==1)){if (hasClicked){
					maid.CrossFade("Maid_Stand",0.3f);
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="Hello...?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
					maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I've got to clean everything, it's sooooo dirty!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==3)){if (hasClicked){
					maid.CrossFade("Maid_Stand",0.3f);
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="You shouldn't worry about this here you know... Hey, you are\n\nmy cleaning lady, right? Can you tell me why you're here?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==4)){if (hasClicked){
						maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I must clean everything, i see dirty messy everywhere!";
					hasClicked=false;
				}
			}
			
			// Top leads to 6, middle to 15 and bottom to 25.
			if ((dialogIndex==5)){if (hasClicked){
				maid.CrossFade("Maid_Stand",0.3f);
					
						
					noChoice=false;
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- Alright, go ahead and clean!\n\n- Listen to me, please!\n\n- Tell me why you're in my mind!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==6)){if (hasClicked){
				maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I would, but I can't, I lost my hand, but as soon\n\nas I find them, I will!";
					hasClicked=false;
				}
			}
			
			
			
			// Shared ending that counts no win. Each index is the step right after a dead-end
			// line: 6, 25, 28 and 38.
			if ((dialogIndex==7)||(dialogIndex==26)||(dialogIndex==29)||(dialogIndex==39)){if (hasClicked){
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
								maid.CrossFade("Maid_Stand",0.3f);
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					print("out");
					dialogIndex=0;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==25)){if (hasClicked){
				maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="If you don't know, how would I know? I'm not supposed\n\nto be here...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==15)){if (hasClicked){
				maid.CrossFade("Maid_Stand",0.3f);
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="You seem lost, and I'd like to help you, but you need to tell\n\nme everything you remember before being here.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==16)){if (hasClicked){
						maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I remember... I was cleaning in the hall, and then I heard the\n\nscreams, objects being crushed in the living room... so I went\n\nto see if some accident happened and then...I saw the monster...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==17)){if (hasClicked){
				maid.CrossFade("Maid_FreakOut",0.3f);
					guiDialogText.text="There was blood everywhere... I saw dead bodies, and the next\n\nthing I barely remember...is my neck being broken...\n\nby the monster... MY NECK IS BROKEN!!!!";
					hasClicked=false;
				}
			}
			
			// Top leads to 19, middle to 28 and bottom to 38. The last two play the scream and
			// then end without a win.
			if ((dialogIndex==18)){if (hasClicked){
				maid.CrossFade("Maid_Stand",0.3f);
					
						
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					noChoice=false; 
					guiDialogText.text="- Oh my god!! That's so horrible! I'm so sorry!\n\n- The monster... if this is my corpse garden, why is he here?\n\n- We are all victims of the monster... we're all dead.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==28)){if (hasClicked){
				
					// Queues the screams clip, which plays on the next frame.
					playedSound=2;
					maid.CrossFade("Maid_FreakOut",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="MY NECK!! MY NECK IS BROKEN!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==38)){if (hasClicked){
					playedSound=2;
					maid.CrossFade("Maid_FreakOut",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="THIS CAN'T BE POSSIBLE!!";
					hasClicked=false;
				}
			}
			
			
			if ((dialogIndex==19)){if (hasClicked){
				maid.CrossFade("Maid_Stand",0.3f);
						
						
					guiDialogText.text="This madness shall end very soon, I promise you... I'll do\n\nwhatever I can to make things better. I know\n\nwhat I'm doing... please trust me.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==20)){if (hasClicked){
						
					guiDialogText.text="I know what this corpse garden is... I imagined it a long time\n\nago... After my body stopped working as a kid, not able to talk\n\nto anyone...I imagined that at the end of my life...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==21)){if (hasClicked){
						
					guiDialogText.text="All the things I could not say, or express... I could finally\n\nclarify my feelings to my family... But now that I'm dead and\n\nI'm inside it, there are things I don't understand...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==22)){if (hasClicked){
					
					guiDialogText.text="If this is my corpse garden, why is the monster in it?\n\nIs he dead? There should be only the deads I can talk to...\n\nand I don't know him!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==23)){if (hasClicked){
				maid.CrossFade("Maid_Blabla",0.3f);
					Vmaid.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="You do know him... as we all do know him... go and talk to\n\nhim. Please... Make this nightmare stop...";
					hasClicked=false;
				}
			}
			
			// Winning ending after the top-row run 19 to 23. It plays the maid's down animation
			// and counts a win.
			if ((dialogIndex==24)){if (hasClicked){
				maid.CrossFade("Maid_Down",0.3f);	// down animation
					
					Vmaid.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
				}
			}
			

		}
		
// END OF MAID
		
		
		
		
		
// MONSTER
		
		
		if ((whosTalking==6)){
			
			if ((dialogIndex==0)){
				
			// Index 0 has no hasClicked guard and runs every frame until the first press, so the
			// roar is requested only on the frame that first writes its line, and plays through.
			if ((guiDialogText.text!="YAAAAAAAAAAARRRRRHH!!")){
				playedSound=3;
			}
				monster.CrossFade("Monster_Monster");
				Vmonster.localScale=new Vector3(1, 1, 1);
				guiDialogText.text="YAAAAAAAAAAARRRRRHH!!";
			}
			
			
			if ((dialogIndex==1)){if (hasClicked){
					
					Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					monster.CrossFade("Monster_Stand");
					guiDialogText.text="!!...\n\nYOU!!...Why are you here?!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
					
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="FUCK YOU! YOU PIECE OF SHIT!! I'LL EAT YOUR FLESH,\n\nI'LL EAT YOUR BONES, AND I'LL RAPE YOUR SOUL!!\n\nI'LL EAT YOU ALIVE FROM YOUR TOE TO YOUR BRAIN!!";
					hasClicked=false;
				}
			}
			
			// Top leads to 4, middle to 13 and bottom to 23. The latter two redirect to 4.
			if ((dialogIndex==3)){if (hasClicked){
					
					monster.CrossFade("Monster_Stand");
						
					noChoice=false; 
					Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- You can't...\n\n- I think...\n\n- Give me...";
					hasClicked=false;
				}
			}
			
			// The block for 4 comes later in this frame and hasClicked is still set, so 13 and 23
			// show step 4's line straight away.
			if ((dialogIndex==13)){if (hasClicked){
					dialogIndex=4;
				}
			}
			
			if ((dialogIndex==23)){if (hasClicked){
					dialogIndex=4;
				}
			}
			
			if ((dialogIndex==4)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					
					guiDialogText.text="I'LL BITE YOUR EYE BALL AND COOK YOUR BRAIN\n\nI WILL FUCKING TWIST YOUR LEGS TO STICKY SHIT!!";
					hasClicked=false;
				}
			}
			
			// Top leads to 6, middle to 15 and bottom to 25. Only the bottom run reaches the
			// winning ending.
			if ((dialogIndex==5)){if (hasClicked){
					monster.CrossFade("Monster_Stand");
						
					noChoice=false; 
					Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="- Oh... my... god...\n\n- We're already dead you know...\n\n- AAAAAAAAAAAAAARRRRRH!!";
					hasClicked=false;
				}
			}
			
			
			
			if ((dialogIndex==6)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="YOUR GOD WILL LET ME RAPE YOU DEAD BODY OVER\n\nAND OVER AND YOU WILL ENDURE SILENTLY AS YOU\n\nWON'T BE ABLE TO DO ANYTHING AT ALL!!";
					hasClicked=false;
				}
			}
			
			
			// Ending that counts no win, reached after 6 or after 15.
			if ((dialogIndex==7)||(dialogIndex==16)){if (hasClicked){
					Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					
								monster.CrossFade("Monster_Stand");
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					print("out & bloody");
					dialogIndex=0;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==15)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I'LL HAUNT YOUR DEAD SOUL AND SCREW IT!! I'LL USE\n\nYOUR DEAD SKIN TO WIPE MY ASS WHILE I'LL CRUSH\n\nYOUR SANITY AND MIND";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==25)){if (hasClicked){
				
				Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
				monster.CrossFade("Monster_Stand");
					guiDialogText.text="DAMN YOU FATHER! I'VE DONE NOTHING WRONG!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==26)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I'VE CRUSHED YOUR CHEST SO YOUR RIBS SPLASHED\n\nTHROUGH YOU AND SPRUNG OUT FROM YOUR BACK!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==27)){if (hasClicked){
				monster.CrossFade("Monster_Stand");
				Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="YOU BEAT EVERYBODY, YOU ALWAYS YELL!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==28)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I'LL MAKE YOU SWALLOW YOUR OWN BALLS!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==29)){if (hasClicked){
				monster.CrossFade("Monster_Stand");
				Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="MOTHER KILLED BROTHER, I SAW IT ALL!! I ONLY \n\nASKED A HUG FROM YOUR MISTRESS!! YOU CAME IN\n\nDRUNK AND YELLED AT US!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==30)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="YOU'RE SUCH A FAGGOT YOU DON'T NEED BALLS!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==31)){if (hasClicked){
				monster.CrossFade("Monster_Stand");
				Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="YOU BEAT THE SHIT OUT OF US! WE DID NOTHING!\n\nYOU KILLED US!! YOU'RE JUST LIKE MOTHER!\n\nYOU'RE A MURDERER!! YOU'RE A MONSTER!!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==32)){if (hasClicked){
					monster.CrossFade("Monster_Monster");
					Vmonster.localScale=new Vector3(1, 1, 1);
					guiDialogText.text="I AM A MONSTER!!\n\nI AM A MURDERER!!\n\nAND I FUCKING HATE YOU!!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==33)){if (hasClicked){
					// The roar is queued again together with the death animation, and the closing
					// line follows at 34 and 35.
					playedSound=3;
					monster.CrossFade("Monster_Death");
					
					guiDialogText.text="BUT I\n\nAM NOT\n\nYOUR FATHER!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==34)){if (hasClicked){
				
					Vmonster.localScale=new Vector3(0.01f, 0.01f, 0.01f);
					guiDialogText.text="WHAT?!";
					hasClicked=false;
				}
			}
			
			// Monster's only winning ending. It counts a win and resets state.
			if ((dialogIndex==35)){if (hasClicked){
				
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
				}
			}
			

		}
		
// END OF MONSTER	
		
		
		
// FAKE HANG
		if ((whosTalking==7)){
			
			// The animation and text are reapplied every frame until the first press.
			if ((dialogIndex==0)){
				
				
				

					
					fakehang.CrossFade("FakeHang_Stand");
					
				
				
				guiDialogText.text="The monster wasn't father?";
			}
			
			
			
			if ((dialogIndex==1)){if (hasClicked){
				
					
					
					
					guiDialogText.text="How is it possible? Who else would have any reason to kill us?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==2)){if (hasClicked){
					fakehang.CrossFade("FakeHang_Stand");
					
					guiDialogText.text="It's all so fuzzy...\n\nI only remember the violence,\n\nthe hate, and the blood...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==3)){if (hasClicked){
					
					guiDialogText.text="think... THINK...\n\nHe said he hates me...\n\nHe just kept yelling hate over me...";
					hasClicked=false;
				}
			}
			
			// Top leads to 5, middle to 14 and bottom to 24.
			if ((dialogIndex==4)){if (hasClicked){
				
						
					noChoice=false; 
					guiDialogText.text="- What did the maid say?\n\n- What did the spider queen said?\n\n- What did my best friend said?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==5)){if (hasClicked){
					
					guiDialogText.text="She said I know him, and we all know him... Who?";
					hasClicked=false;
				}
			}
			
			// Top leads to 7, middle to 16 and bottom to 26.
			if ((dialogIndex==6)){if (hasClicked){
				
						
					noChoice=false; 
					guiDialogText.text="- The spider queen?\n\n- Mother?\n\n- My best friend?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==7)){if (hasClicked){
			// The block for 24 is further down, so it runs in this same frame with hasClicked
			// still set.
			dialogIndex=24;
				}
			}
			
			if ((dialogIndex==16)){if (hasClicked){
					
					guiDialogText.text="She's hiding her true self with fake smiles...\n\nand the monster does have two heads...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==17)){if (hasClicked){
					// 15 is checked further down, so its line appears in this same frame.
					dialogIndex=15;
				}
			}
			
			
			if ((dialogIndex==26)){if (hasClicked){
					
					guiDialogText.text="What nonsense am I thinking? He doesn't exist,\n\nI imagined him!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==27)){if (hasClicked){
					// The block for 4 sits earlier, so the choice at 4 is shown on the next frame.
					// Input stays blocked until then because hasClicked is still set.
					dialogIndex=4;
				}
			}
			
			if ((dialogIndex==14)){if (hasClicked){
				
					guiDialogText.text="The monster can't hurt me... He's mad and has two heads\n\nfor one mouth...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==15)){if (hasClicked){
					
					guiDialogText.text="Two minds for one mouth, making him crazy... Mother was evil\n\nbut not crazy, she's the manipulative type, using\n\ntreachery over violence...";
					// Parks at 44, so the next presses reach 45 and then the choice at 46.
					dialogIndex=44;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==45)){if (hasClicked){
				
					guiDialogText.text="Father was violent, but the monster said he was not father...\n\nMaybe he was lying? He's a real bad guy after all...\n\nTrying to corrupt my thoughts, just like mother...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==24)){if (hasClicked){
				
					
					guiDialogText.text="My best friend said beware of the spider queen...\n\nWas it her?";
					// Parks at 40, so the next presses show 41 and then 42, which returns to the
					// choice at 4.
					dialogIndex=40;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==41)){if (hasClicked){
					
					guiDialogText.text="He also said I should beware of her because she can convince\n\nme to give up... I don't think she had any bad intention toward\n\nanybody... No, she can't be the monster...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==42)){if (hasClicked){
					dialogIndex=4;
				}
			}
			
			// Top leads to 47, bottom to 66, which jumps to 47, and middle to 56, which goes
			// straight to the line at 56.
			if ((dialogIndex==46)){if (hasClicked){
					
					
					noChoice=false; 
					guiDialogText.text="- Maybe one head for violent father, one for lying mother\n\n- ...\n\n- I think I don't wanna know anymore.";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==66)){if (hasClicked){
					// Joins the top row's path at 47, whose block comes next and runs this same
					// frame.
					dialogIndex=47;
				}
			}
			
			if ((dialogIndex==47)){if (hasClicked){
				
					guiDialogText.text="No... I'm lying to myself, i can feel it...";
					// Parks at 55, so the next press shows 56 and the run continues one step per
					// press to the choice at 63.
					dialogIndex=55;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==56)){if (hasClicked){
				
					guiDialogText.text="...me?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==57)){if (hasClicked){
				
				// Queues the flute clip, which plays on the next frame.
				playedSound=4;
				
				fakehang.CrossFade("FakeHang_Talk");
				
					guiDialogText.text="I did turned my mind into a crazy maze full of imaginary\n\nworlds like here!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==58)){if (hasClicked){
					
					guiDialogText.text="I did kept my hate inside myself as I could barely move my\n\nhead and not talk at all, except in my mind! Making the\n\nbiggest Mind Time bomb ever!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==59)){if (hasClicked){
					
					guiDialogText.text="I did turned into a fucked up mad monster somewhere, inside\n\nme! Deep into my own subconscience!\n\nAND I DO HATE MYSELF FOR THOSE THOUGHTS!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==60)){if (hasClicked){
				
					guiDialogText.text="But how is that even possible?\n\nI can't move! I can't talk! I can't hurt a dying fly\n\nwithout falling on the ground trying!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==61)){if (hasClicked){
					
					guiDialogText.text="I can move my hand a bit...\n\nAnd I know where father keep his gun...\n\nAnd my conscience will hide me deep inside you...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==62)){if (hasClicked){
				
					guiDialogText.text="Now, MONSTER... We are between death and life...\n\nWith strong will we might be able to survive.\n\nBut do we even want to live over this?";
					hasClicked=false;
				}
			}
			
			// Top leads to 64, middle to 73 and bottom to 83.
			if ((dialogIndex==63)){if (hasClicked){
					
					fakehang.CrossFade("FakeHang_Stand");
					
					noChoice=false; 
					guiDialogText.text="- I'll take my chance!!\n\n- I don't know...\n\n- Being a dead still shit in prison with mind full of guilt?!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==64)){if (hasClicked){
					
					fakehang.CrossFade("FakeHang_Talk");
					
					guiDialogText.text="You will never be happy with so much blood in your hands!";
					// Parks at 87, so the next presses show 88 to 91, and the press after 91
					// reaches the ending at 92.
					dialogIndex=87;
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==73)){if (hasClicked){
								fakehang.CrossFade("FakeHang_Talk");
					guiDialogText.text="I think i'll stay here, until someone decides for me if I should\n\ndie. I'm almost even happier here anyway, here I can talk...\n\nand maybe over time, I may move, run, do whatever I want...";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==83)){if (hasClicked){
					
					fakehang.CrossFade("FakeHang_Talk");
					guiDialogText.text="No way... my life was already hell, and rage was the only thing\n\nthat kept me alive... Now that it's all gone...\n\nI can die at ease... Stop the madness.";
					hasClicked=false;
				}
			}
			
			
			
			// Ending with no hasClicked guard. It runs in the frame the press moves dialogIndex to
			// 74, 84 or 92. Each of the three branches from 63 counts as a win.
			if ((dialogIndex==74)||(dialogIndex==84)||(dialogIndex==92)){
						fakehang.CrossFade("FakeHang_Down");
					
					
					
					guiDialogText.text="";
					whosTalking=0;
					InteractScript.dialogModeSwitch=true;
					
					InteractScript.HowManyWin+=1;
					InteractScript.didWin=true;
					dialogIndex=0;
					hasClicked=false;
			}
			
			if ((dialogIndex==88)){if (hasClicked){
					
					fakehang.CrossFade("FakeHang_Talk");
					guiDialogText.text="You never know! Maybe good things will happen!\n\nEverything will be new, bad things, good things...\n\nI want to try!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==89)){if (hasClicked){
					
					guiDialogText.text="You will live in prison or psychiatric hospital!\n\nWhat kind of good thing do you think will happen?";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==90)){if (hasClicked){
				
					guiDialogText.text="I don't know, and it doesn't matters! Little things can bring\n\njoys, even just watching the sky... or hearing songs,\n\nimagining things, reading books, eat foods!";
					hasClicked=false;
				}
			}
			
			if ((dialogIndex==91)){if (hasClicked){
				
					guiDialogText.text="From where I am, I don't need much to\n\nFeel good, I want to try, I want to breath\n\nI want to live";
					hasClicked=false;
				}
			}
			
		}
// END OF PART


		

		
	}
	
	

}
