/*
 * Draws the intro screen for a match between Team[0] and Team[1]. It shows team-tinted curtains,
 * black silhouette previews, logos, names, five stat bars per side, an opponent strip when Team[1]
 * is not human, and the round banner. Each element is placed with MathHelper.Lerp from a start
 * position toward an off-screen one, using Intro_Counter / Intro_Counter_Max as the amount. As
 * that ratio grows, the left half slides left, the right half slides right, the top banners slide
 * up and the opponent strip slides down. When Intro_Counter reaches Intro_Counter_Max, nothing is
 * drawn. The method only issues spriteBatch calls and assigns no fields, so the caller must
 * already have begun the batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Hockey_Fights
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
	    #region Draw
		/// <summary>
		/// Team[0].Number and Team[1].Number index Team_Stats' tables, image_preview and
		/// image_logo, so both must be valid indices for every one of them. Every call passes layer
		/// depth 0, so under deferred or immediate sorting the pieces stack in call order. The
		/// curtains go at the bottom, then previews, logos, names and bars, and the opponent strip
		/// and round banner go on top.
		/// </summary>
		private void Draw_Intro()
		{
			// images
			if(this.Intro_Counter < this.Intro_Counter_Max)
			{
				// backround
				this.spriteBatch.Draw(this.image_curtain, new Vector2(MathHelper.Lerp(0, -640, this.Intro_Counter / this.Intro_Counter_Max), 0), this.Team_Stats.Colours[this.Team[0].Number]);
				// Together with the draw above, the curtain texture is laid down twice. The first
				// copy starts at x 0, tinted with team 0's colour. The second copy starts at x
				// 640, is mirrored and is tinted with team 1's colour, so the two halves meet on
				// the centre line. Each half moves 640 px outward. At ratio 0.5, for example, the
				// left copy sits at -320 and the right one at 960.
				this.spriteBatch.Draw(this.image_curtain, new Vector2(MathHelper.Lerp(640, 1280, this.Intro_Counter / this.Intro_Counter_Max), 0), null, this.Team_Stats.Colours[this.Team[1].Number], 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);

				// previews
				this.spriteBatch.Draw(this.image_preview[this.Team[0].Number], new Vector2(MathHelper.Lerp(50, -590, this.Intro_Counter / this.Intro_Counter_Max), 0), null, Color.Black, 0f, new Vector2(this.image_preview[this.Team[0].Number].Width / 2, 0), 2f, SpriteEffects.None, 0f);
				// Previews are tinted Color.Black, so they appear as silhouettes. They are scaled
				// 2x with the origin at the texture's top centre. Team 0's preview is centred on x
				// 50 and team 1's mirrored preview on x 1230, and both slide 640 px off their own
				// side.
				this.spriteBatch.Draw(this.image_preview[this.Team[1].Number], new Vector2(MathHelper.Lerp(1280 - 50, 640 + 1280 - 50, this.Intro_Counter / this.Intro_Counter_Max), 0), null, Color.Black, 0f, new Vector2(this.image_preview[this.Team[1].Number].Width / 2, 0), 2f, SpriteEffects.FlipHorizontally, 0f);

				// logos
				this.spriteBatch.Draw(this.image_logo[this.Team[0].Number], new Vector2(MathHelper.Lerp(640 - 75, -75, this.Intro_Counter / this.Intro_Counter_Max), 360), null, Color.White, 0f, new Vector2(this.image_logo[this.Team[0].Number].Width, this.image_logo[this.Team[0].Number].Height / 2), 1f, SpriteEffects.None, 0f);
				// Both logos are centred vertically on y 360, but their origins are opposite. Team
				// 0's origin is its right edge, which puts that edge at x 565. Team 1's origin is
				// its left edge, which puts that edge at x 715. This leaves a 150 px gap around x
				// 640.
				this.spriteBatch.Draw(this.image_logo[this.Team[1].Number], new Vector2(MathHelper.Lerp(640 + 75, 1280 + 75, this.Intro_Counter / this.Intro_Counter_Max), 360), null, Color.White, 0f, new Vector2(0, this.image_logo[this.Team[1].Number].Height / 2), 1f, SpriteEffects.None, 0f);

				// names
				this.spriteBatch.DrawString(this.Font_Large, this.Team_Stats.Names[this.Team[0].Number], new Vector2(MathHelper.Lerp(488, -152, this.Intro_Counter / this.Intro_Counter_Max), 72 + this.image_vs.Height / 2 - 2 + 10), Color.Black, 0f, new Vector2(this.Font_Large.MeasureString(this.Team_Stats.Names[this.Team[0].Number]).X, this.Font_Large.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
				// Each name is drawn twice: first a black copy 2 px left and 2 px higher, then a
				// Text_Color copy, which gives a drop shadow to the upper left. Team 0's origin X
				// is the full measured width of the name, so the name is right-aligned at x 490
				// whatever its length. The origin Y is half the height of "0", so every string
				// centres on the same line regardless of its characters.
				this.spriteBatch.DrawString(this.Font_Large, this.Team_Stats.Names[this.Team[0].Number], new Vector2(MathHelper.Lerp(488 + 2, -150, this.Intro_Counter / this.Intro_Counter_Max), 72 + this.image_vs.Height / 2 + 10), this.Text_Color, 0f, new Vector2(this.Font_Large.MeasureString(this.Team_Stats.Names[this.Team[0].Number]).X, this.Font_Large.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
				// Team 1's copies use origin X 0, so the name is left-aligned at x 790 (shadow at
				// 788) and mirrors team 0's name about the centre. The row sits 10 px below the
				// middle of image_vs, whose top starts at y 72.
				this.spriteBatch.DrawString(this.Font_Large, this.Team_Stats.Names[this.Team[1].Number], new Vector2(MathHelper.Lerp(788, 1428, this.Intro_Counter / this.Intro_Counter_Max), 72 + this.image_vs.Height / 2 - 2 + 10), Color.Black, 0f, new Vector2(0, this.Font_Large.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
				// Like the left name, this copy ends exactly 640 px from where it started, at
				// 1430, so shadow and text stay 2 px apart throughout the slide.
				this.spriteBatch.DrawString(this.Font_Large, this.Team_Stats.Names[this.Team[1].Number], new Vector2(MathHelper.Lerp(790, 1430, this.Intro_Counter / this.Intro_Counter_Max), 72 + this.image_vs.Height / 2 + 10), this.Text_Color, 0f, new Vector2(0, this.Font_Large.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
				// image_vs hangs from its top centre at x 640, starting with its top at y 72. It
				// rises toward y 72 - 175 - image_bar.Height / 2 while the names beside it slide
				// sideways.
				this.spriteBatch.Draw(this.image_vs, new Vector2(640, MathHelper.Lerp(72, -175 - this.image_bar.Height / 2 + 72,
					this.Intro_Counter / this.Intro_Counter_Max)), null, Color.White, 0f, new Vector2(this.image_vs.Width / 2, 0), 1f, SpriteEffects.None, 0f);
				// image_a is centred on (640, 360) only while Intro_Counter is exactly 0. It
				// therefore shows before the slide begins and vanishes as soon as the counter
				// leaves 0.
				if(this.Intro_Counter == 0) this.spriteBatch.Draw(this.image_a, new Vector2(640, 360), null, Color.White, 0f, new Vector2(this.image_a.Width / 2, this.image_a.Height / 2), 1f, SpriteEffects.None, 0f);

				#region Stat Bars
				// Stat rows start at y 250 and are sep = 55 px apart. The LIFE, DAMAGE, RECOVERY,
				// SPEED and JERSEY bars therefore sit at y 250, 305, 360, 415 and 470. Each label
				// sits raise = 30 px above its bar, at y 220, 275, 330, 385 and 440.
				int y = 250;
				int sep = 55;
				// raise shifts only the labels; frames and fills are placed from y and multiples
				// of sep alone.
				int raise = 30;

				// life
				this.spriteBatch.DrawString(this.Font_Large, "LIFE", new Vector2(MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - raise - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// Each label is drawn twice at half scale: black one pixel left and up, then
				// Text_Color, giving a 1 px shadow. The left column starts at x 128 (640 - 512)
				// and ends at -512, the same 640 px shift as every other left-side piece.
				this.spriteBatch.DrawString(this.Font_Large, "LIFE", new Vector2(MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y - raise), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - 1, 202, 22), Color.White);
				// The white 202 x 22 box sits one pixel up and left of this black 200 x 20 box,
				// leaving a 1 px white border. The fill drawn next starts at x + 2, y + 2 and is
				// at most 196 x 16, so even a full bar keeps a 2 px black margin.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y, 200, 20), Color.Black);

				// stat
				if(this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Life[this.Team[0].Number] / this.Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Life[this.Team[0].Number] / this.Team_Stats.Life_Max));
				else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Life[this.Team[0].Number] / this.Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Life[this.Team[0].Number] / this.Team_Stats.Life_Max));

				// life opponent
				this.spriteBatch.DrawString(this.Font_Large, "LIFE", new Vector2(MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - raise - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// The left LIFE fill above reads the Life table when Use_Original_Stats is set and
				// My_Life otherwise. Team 0's fills never consult Use_Star_Stats. Right-side
				// labels start at x 952 (640 + 312) and move out to 1592.
				this.spriteBatch.DrawString(this.Font_Large, "LIFE", new Vector2(MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y - raise), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - 1, 202, 22), Color.White);
				// Every fill is (int)Lerp(0, 196, value / max) wide and coloured from Color.Red
				// toward Color.LightGreen by the same ratio. A life of three quarters of Life_Max,
				// for example, gives (int)147.0 = 147 px, three quarters of the way to green.
				// MathHelper.Lerp does not clamp, so a ratio above 1 would draw past 196 px.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y, 200, 20), Color.Black);

				// stat
				if(this.Team[1].Is_Human && !this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Life[this.Team[1].Number] / this.Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Life[this.Team[1].Number] / this.Team_Stats.Life_Max));
				else
				{
					// Team 1's source is chosen in order. A human Team[1] reads My_Life unless
					// Use_Original_Stats is set. Otherwise Use_Star_Stats selects Star_Life, and
					// if it is clear the Life table is used. Because Use_Original_Stats only
					// blocks the first branch, a human Team[1] with both flags set reads
					// Star_Life. The same three-way choice repeats for every row below.
					if(this.Use_Star_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Star_Life[this.Team[1].Number] / this.Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Star_Life[this.Team[1].Number] / this.Team_Stats.Life_Max));
					else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Life[this.Team[1].Number] / this.Team_Stats.Life_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Life[this.Team[1].Number] / this.Team_Stats.Life_Max));
				}

				// damage
				this.spriteBatch.DrawString(this.Font_Large, "DAMAGE", new Vector2(MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// DAMAGE repeats the LIFE layout one sep lower, with the label at y 275 and the
				// bar at 305. Its fill ratio is Damage_Max, or the My_ or Star_ variant, divided
				// by Damage_Top.
				this.spriteBatch.DrawString(this.Font_Large, "DAMAGE", new Vector2(MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y + sep - 1, 202, 22), Color.White);
				// Team 0's damage frame uses the same x values as its LIFE frame, shifted down by
				// sep.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y + sep, 200, 20), Color.Black);

				// stat
				if(this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Damage_Max[this.Team[0].Number] / this.Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Damage_Max[this.Team[0].Number] / this.Team_Stats.Damage_Top));
				else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Damage_Max[this.Team[0].Number] / this.Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Damage_Max[this.Team[0].Number] / this.Team_Stats.Damage_Top));

				// opponent
				this.spriteBatch.DrawString(this.Font_Large, "DAMAGE", new Vector2(MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// The opponent's DAMAGE label follows the right column, x 952 sliding to 1592.
				this.spriteBatch.DrawString(this.Font_Large, "DAMAGE", new Vector2(MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y + sep - 1, 202, 22), Color.White);
				// The right frame's black box at 952 and the fill at 954 keep the same 2 px inset
				// as on the left.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y + sep, 200, 20), Color.Black);

				// stat
				if(this.Team[1].Is_Human && !this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top));
				else
				{
					// The numerator is cast to float before dividing by Damage_Top, so the ratio
					// keeps its fraction. A value of half Damage_Top gives 98 px.
					if(this.Use_Star_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Star_Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Star_Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top));
					else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Damage_Max[this.Team[1].Number] / this.Team_Stats.Damage_Top));
				}

				// recovery
				this.spriteBatch.DrawString(this.Font_Large, "RECOVERY", new Vector2(MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 2 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// RECOVERY sits two seps down, with the label at y 330 and the bar at 360. Its
				// fill ratio is Damage_Gain, or the My_ or Star_ variant, divided by Recover_Max.
				this.spriteBatch.DrawString(this.Font_Large, "RECOVERY", new Vector2(MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 2), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 2 - 1, 202, 22), Color.White);
				// Team 0's recovery frame uses the same x values as the rows above, shifted down
				// by sep * 2.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 2, 200, 20), Color.Black);

				// stat
				if(this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Damage_Gain[this.Team[0].Number] / this.Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Damage_Gain[this.Team[0].Number] / this.Team_Stats.Recover_Max));
				else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Damage_Gain[this.Team[0].Number] / this.Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Damage_Gain[this.Team[0].Number] / this.Team_Stats.Recover_Max));

				// opponent
				this.spriteBatch.DrawString(this.Font_Large, "RECOVERY", new Vector2(MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 2 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// The opponent's RECOVERY label sits at y 330 in the right column.
				this.spriteBatch.DrawString(this.Font_Large, "RECOVERY", new Vector2(MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 2), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 2 - 1, 202, 22), Color.White);
				// The right frame for recovery is at y 360 and slides out with the other
				// right-side pieces.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 2, 200, 20), Color.Black);

				// stat
				if(this.Team[1].Is_Human && !this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.My_Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.My_Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max));
				else
				{
					// The Star_Damage_Gain branch is reached only when the My_Damage_Gain branch
					// above is skipped.
					if(this.Use_Star_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Star_Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Star_Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max));
					else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 2, (int)MathHelper.Lerp(0, 196, (float)this.Team_Stats.Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max), 16), Color.Lerp(Color.Red, Color.LightGreen, (float)this.Team_Stats.Damage_Gain[this.Team[1].Number] / this.Team_Stats.Recover_Max));
				}

				// speed
				this.spriteBatch.DrawString(this.Font_Large, "SPEED", new Vector2(MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 3 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// SPEED is drawn in reverse. Its ratio is (Speed + 2) / Speed_Max, its width is
				// Lerp(196, 0, ratio), and its colour runs from LightGreen to Red. A Speed of -2
				// gives ratio 0 and a full 196 px green bar. A Speed where Speed + 2 equals
				// Speed_Max gives 0 px in red. The 2f literal also makes the division
				// floating-point.
				this.spriteBatch.DrawString(this.Font_Large, "SPEED", new Vector2(MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 3), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 3 - 1, 202, 22), Color.White);
				// Team 0's speed frame is at y 415, three seps below the first bar.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 3, 200, 20), Color.Black);

				// stat
				if(this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 3, (int)MathHelper.Lerp(196, 0, (this.Team_Stats.Speed[this.Team[0].Number] + 2f) / this.Team_Stats.Speed_Max), 16), Color.Lerp(Color.LightGreen, Color.Red, (this.Team_Stats.Speed[this.Team[0].Number] + 2f) / this.Team_Stats.Speed_Max));
				else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 3, (int)MathHelper.Lerp(196, 0, (this.Team_Stats.My_Speed[this.Team[0].Number] + 2f) / this.Team_Stats.Speed_Max), 16), Color.Lerp(Color.LightGreen, Color.Red, (this.Team_Stats.My_Speed[this.Team[0].Number] + 2f) / this.Team_Stats.Speed_Max));

				// speed opponent
				this.spriteBatch.DrawString(this.Font_Large, "SPEED", new Vector2(MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 3 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// The opponent's SPEED label sits at y 385 in the right column.
				this.spriteBatch.DrawString(this.Font_Large, "SPEED", new Vector2(MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 3), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 3 - 1, 202, 22), Color.White);
				// The right speed frame is at y 415; its fill below uses the same reversed Lerp as
				// the left one.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 3, 200, 20), Color.Black);

				// stat
				if(this.Team[1].Is_Human && !this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 3, (int)MathHelper.Lerp(196, 0, (this.Team_Stats.My_Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max), 16), Color.Lerp(Color.LightGreen, Color.Red, (this.Team_Stats.My_Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max));
				else
				{
					// As in the other rows, the star table is used only when Team[1] is not read
					// through its My_ table.
					if(this.Use_Star_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 3, (int)MathHelper.Lerp(196, 0, (this.Team_Stats.Star_Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max), 16), Color.Lerp(Color.LightGreen, Color.Red, (this.Team_Stats.Star_Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max));
					else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 3, (int)MathHelper.Lerp(196, 0, (this.Team_Stats.Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max), 16), Color.Lerp(Color.LightGreen, Color.Red, (this.Team_Stats.Speed[this.Team[1].Number] + 2f) / this.Team_Stats.Speed_Max));
				}

				// jersey
				this.spriteBatch.DrawString(this.Font_Large, "JERSEY", new Vector2(MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 4 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// JERSEY runs forward with ratio (5 - Jersey) / (Jersey_Min - 1). A Jersey of 5
				// gives 0 px in red, and each unit below 5 adds 196 / (Jersey_Min - 1) px. For
				// example, with Jersey_Min - 1 equal to 4, a Jersey of 3 gives ratio 0.5 and a 98
				// px bar halfway to green.
				this.spriteBatch.DrawString(this.Font_Large, "JERSEY", new Vector2(MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 4), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 513, -513, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 4 - 1, 202, 22), Color.White);
				// Team 0's jersey frame is at y 470, the last row, four seps below the first.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 512, -512, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 4, 200, 20), Color.Black);

				// stat
				if(this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 4, (int)MathHelper.Lerp(0, 196, (5f - this.Team_Stats.Jersey[this.Team[0].Number]) / (this.Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - this.Team_Stats.Jersey[this.Team[0].Number]) / (this.Team_Stats.Jersey_Min - 1)));
				else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 - 510, -510, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 4, (int)MathHelper.Lerp(0, 196, (5f - this.Team_Stats.My_Jersey[this.Team[0].Number]) / (this.Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - this.Team_Stats.My_Jersey[this.Team[0].Number]) / (this.Team_Stats.Jersey_Min - 1)));

				// opponent
				this.spriteBatch.DrawString(this.Font_Large, "JERSEY", new Vector2(MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 4 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);
				// The opponent's JERSEY label sits at y 440 in the right column.
				this.spriteBatch.DrawString(this.Font_Large, "JERSEY", new Vector2(MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y - raise + sep * 4), this.Text_Color, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0f);

				// background
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 311, 1280 + 311, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 4 - 1, 202, 22), Color.White);
				// The right jersey frame is at y 470. Its fill shares the left side's (5 - Jersey)
				// / (Jersey_Min - 1) ratio.
				this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 312, 1280 + 312, this.Intro_Counter / this.Intro_Counter_Max), y + sep * 4, 200, 20), Color.Black);

				// stat
				if(this.Team[1].Is_Human && !this.Use_Original_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 4, (int)MathHelper.Lerp(0, 196, (5f - this.Team_Stats.My_Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - this.Team_Stats.My_Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)));
				else
				{
					// Star_Jersey follows the same ratio, so a star value of 5 still yields an
					// empty red bar.
					if(this.Use_Star_Stats) this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 4, (int)MathHelper.Lerp(0, 196, (5f - this.Team_Stats.Star_Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - this.Team_Stats.Star_Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)));
					else this.spriteBatch.Draw(this.image_box, new Rectangle((int)MathHelper.Lerp(640 + 314, 1280 + 314, this.Intro_Counter / this.Intro_Counter_Max), y + 2 + sep * 4, (int)MathHelper.Lerp(0, 196, (5f - this.Team_Stats.Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)), 16), Color.Lerp(Color.Red, Color.LightGreen, (5f - this.Team_Stats.Jersey[this.Team[1].Number]) / (this.Team_Stats.Jersey_Min - 1)));
				}
				#endregion

				// opponents
				if(!this.Team[1].Is_Human)
				{
					// The strip appears only for a non-human Team[1]. Lerp(640, 640, ...) keeps it
					// centred at x 640. Its centre moves from 648 - h/2 to 720 + h/2, so its
					// bottom edge starts at y 648 and it ends with its top at 720, just below the
					// 720 line.
					this.spriteBatch.Draw(this.image_team_bar, new Vector2(MathHelper.Lerp(640, 640, this.Intro_Counter / this.Intro_Counter_Max), MathHelper.Lerp(648 - this.image_team_bar.Height / 2, 720 + this.image_team_bar.Height / 2, this.Intro_Counter / this.Intro_Counter_Max)), null, Color.White, 0f, new Vector2(this.image_team_bar.Width / 2, this.image_team_bar.Height / 2), 1f, SpriteEffects.None, 0f);
					// Eight slots are laid across the strip. Slot i is centred at 640 - barWidth /
					// 2 + 50 + 98 * i, so slot 0 is 50 px inside the bar's left edge and slot 7 is
					// 686 px further right.
					for(int i = 0; i < 8; i++)
					{
						// Only the first OpponentAi.Opponent entries of OpponentAi.Opponents are
						// scanned for slot i. When that count is 0, no X marks are drawn.
						for(int o = 0; o < this.OpponentAi.Opponent; o++)
						{
							if(this.OpponentAi.Opponents[o] == i)
							{
								this.spriteBatch.Draw(this.image_x, new Vector2(640 - this.image_team_bar.Width / 2 + 50 + i * 98, MathHelper.Lerp(648 - this.image_team_bar.Height / 2, 720 + this.image_team_bar.Height / 2, this.Intro_Counter / this.Intro_Counter_Max)), null, Color.White, 0f, new Vector2(this.image_x.Width / 2, this.image_x.Height / 2), 1f, SpriteEffects.None, 0f);
								// The break stops the scan at the first match, so a slot listed
								// more than once still gets a single X.
								break;
							}
						}
						// The marker is drawn in the iteration whose index equals
						// OpponentAi.Opponent. It therefore appears at most once, and not at all
						// when that value is outside 0 to 7. Its x comes from Team[1].Number, not
						// from i. With Opponent = 3, for example, the X checks for slots 0 to 3
						// run before it and the later slots run after it.
						if(i == this.OpponentAi.Opponent)
						{
							// image_gamepad_ai is rotated 180 degrees about its own centre.
							this.spriteBatch.Draw(this.image_gamepad_ai, new Vector2(640 - this.image_team_bar.Width / 2 + 50 + this.Team[1].Number * 98, MathHelper.Lerp(648 - this.image_team_bar.Height / 2, 720 + this.image_team_bar.Height / 2, this.Intro_Counter / this.Intro_Counter_Max)), null, Color.White, MathHelper.ToRadians(180), new Vector2(this.image_gamepad_ai.Width / 2, this.image_gamepad_ai.Height / 2), 1f, SpriteEffects.None, 0f);
							// The "cp" text is centred on half its measured width, 1 px left of
							// the slot centre. Its y starts 2 px below the strip's centre and ends
							// 5 px below, so it drifts 3 px relative to the strip during the
							// slide.
							this.spriteBatch.DrawString(Font_Menu, "cp", new Vector2(640 - this.image_team_bar.Width / 2 + 50 + this.Team[1].Number * 98 - 1, MathHelper.Lerp(648 - this.image_team_bar.Height / 2 + 2, 720 + this.image_team_bar.Height / 2 + 5, this.Intro_Counter / this.Intro_Counter_Max)), Color.LightBlue, 0f, new Vector2(this.Font_Menu.MeasureString("cp").X / 2, this.Font_Menu.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
						}
					}
				}

				// round
				this.spriteBatch.Draw(this.image_bar, new Vector2(640, MathHelper.Lerp(175, -this.image_bar.Height / 2, this.Intro_Counter / this.Intro_Counter_Max)), null, Color.White, 0f, new Vector2(this.image_bar.Width / 2, this.image_bar.Height / 2), 1f, SpriteEffects.None, 0f);
				// The banner image is centred at (640, 175) and rises to y -h/2, where it lies
				// wholly above the top edge. The text shows Round + 1, so Round 0 reads "ROUND 1".
				// It is centred on x 640 using half its measured width, starts 5 px below the
				// bar's centre and ends at the same y as the bar.
				this.spriteBatch.DrawString(Font_Menu, "ROUND " + (this.Round + 1), new Vector2(640, MathHelper.Lerp(180, -this.image_bar.Height / 2, this.Intro_Counter / this.Intro_Counter_Max)), this.Text_Color, 0f, new Vector2(this.Font_Menu.MeasureString("ROUND " + (this.Round + 1)).X / 2, this.Font_Menu.MeasureString("0").Y / 2), 1f, SpriteEffects.None, 0f);
			}
		}
		#endregion
    }
}
