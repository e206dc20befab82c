/*
 * Draws one frame of the team-selection screen into a spriteBatch that is already begun; this
 * method calls neither Begin nor End. It reads the shared selection state (Team[0] and Team[1],
 * Use_Original_Stats, Use_Star_Stats, Beat_Game, trial mode) and the per-team arrays in
 * Team_Stats, and it writes none of it itself. Layers are submitted back to front: tinted halves,
 * logos, an optional ring of sprites, character previews, stat bars, names, then the team bar with
 * its lock and controller markers, the option bars, the back prompt and finally Draw_Intro. When
 * Team[1] is not human, the right stat column is skipped and an AI marker plus an extra option bar
 * are drawn instead.
 */
#region USING STATEMENTS

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Hockey_Fights
{
    partial class Game1
    {
        #region Select Teams

        /// <summary>
        /// Every Team[n].Number indexes image_logo, image_preview, Team_Stats.Colours, Names and
        /// each stat array, and it also picks a slot on the team bar, so it must be a valid index
        /// for all of them. Layout uses fixed pixel coordinates, with (640, 360) as the centre for
        /// the full-screen pieces. All sprites use layer depth 0, so their stacking follows the
        /// batch's sort mode; in submission order, later calls cover earlier ones.
        /// </summary>
        private void Draw_Select_Teams()
        {
            #region Background

            // The backdrop is centred on (640, 360) at twice its size, with alpha 64 so it stays
            // faint beneath the panels. The origin is taken from image_gloves' size, not from
            // image_back0's.
            spriteBatch.Draw(image_back0, new Vector2(640, 360), null, new Color((byte)255, (byte)255, (byte)255, (byte)64), 0f, new Vector2(image_gloves.Width / 2, image_gloves.Height / 2), 2.0f, 0, 0);

            // The screen is split into a left and a right panel, each tinted with the RGB of its
            // team's entry in Team_Stats.Colours at alpha 64. This lets a selection change
            // recolour the panel on the next frame.
            spriteBatch.Draw(image_box, new Rectangle(0, 0, HALF_WIDTH, HEIGHT), new Color(Team_Stats.Colours[Team[0].Number].R, Team_Stats.Colours[Team[0].Number].G, Team_Stats.Colours[Team[0].Number].B, (byte)64));
            spriteBatch.Draw(image_box, new Rectangle(HALF_WIDTH, 0, HALF_WIDTH, HEIGHT), new Color(Team_Stats.Colours[Team[1].Number].R, Team_Stats.Colours[Team[1].Number].G, Team_Stats.Colours[Team[1].Number].B, (byte)64));

            // image_lightning is centred on the same point as the backdrop at 1:1 scale, so it
            // sits over the seam between the two tinted halves.
            spriteBatch.Draw(image_lightning, new Vector2(640, 360), null, Color.White, 0f, new Vector2(image_lightning.Width / 2, image_lightning.Height / 2), 1.0f, 0, 0);

            #endregion
            #region Logos

            // Team 1 Logo
            spriteBatch.Draw(image_logo[Team[0].Number], new Vector2(150, 225), null, Color.White, 0f, new Vector2(image_logo[Team[0].Number].Width / 2, image_logo[Team[0].Number].Height / 2), 2.0f, 0, 0);
            // Redrawing the same logo at the same spot and scale, tinted black at alpha 150,
            // darkens the full-colour copy underneath it.
            spriteBatch.Draw(image_logo[Team[0].Number], new Vector2(150, 225), null, new Color((byte)0, (byte)0, (byte)0, (byte)150), 0f, new Vector2(image_logo[Team[0].Number].Width / 2, image_logo[Team[0].Number].Height / 2), 2.0f, 0, 0);

            // Team 2 Logo
            spriteBatch.Draw(image_logo[Team[1].Number], new Vector2(1130, 225), null, Color.White, 0f, new Vector2(image_logo[Team[1].Number].Width / 2, image_logo[Team[1].Number].Height / 2), 2.0f, 0, 0);
            // The team 2 logo gets the same two-pass darkening at x 1130, which mirrors team 1's x
            // 150 about the centre (640 - 150 = 490 = 1130 - 640).
            spriteBatch.Draw(image_logo[Team[1].Number], new Vector2(1130, 225), null, new Color((byte)0, (byte)0, (byte)0, (byte)150), 0f, new Vector2(image_logo[Team[1].Number].Width / 2, image_logo[Team[1].Number].Height / 2), 2.0f, 0, 0);

            #endregion
            #region Stars

            // The ring is drawn only in star mode. It is centred at (960, 360), which lies inside
            // the right half.
            if (Use_Star_Stats)
            {
                // Twenty sprites spaced 18 degrees apart cover the full 360 degrees, at radius
                // 250. For example, i = 5 gives 90 + ROT degrees. Adding ROT to every angle turns
                // the whole ring as ROT changes, and passing ROT as the rotation also spins each
                // sprite by the same amount.
                for (int i = 0; i < 20; i++) spriteBatch.Draw(image_bang, new Vector2(960, 360) + MyMath.GetVector(MathHelper.ToRadians(i * 18 + ROT)) * 250, null, Color.White, MathHelper.ToRadians(ROT), new Vector2(image_bang.Width / 2, image_bang.Height / 2), 1.0f, 0, 0);
            }

            #endregion
            #region Stats

            // Character 1
            spriteBatch.Draw(image_preview[Team[0].Number], new Vector2(Team[0].Preview_X, 648 - image_preview[Team[0].Number].Height), null, Color.White, 0f, new Vector2(image_preview[Team[0].Number].Width / 2, 0), 2.0f, 0, 0);

            // Character 2
            spriteBatch.Draw(image_preview[Team[1].Number], new Vector2(Team[1].Preview_X, 648 - image_preview[Team[1].Number].Height), null, Color.White, 0f, new Vector2(image_preview[Team[1].Number].Width / 2, 0), 2.0f, SpriteEffects.FlipHorizontally, 0);

            #endregion

            #region Lists

            // Stat-row geometry: the first bar's top edge is at y 175, each following row is 55 px
            // lower, and each label sits 30 px above its bar. For the RECOVERY row (index 2), the
            // bar's top is 175 + 110 = 285 and the label's y is 255.
            int row1 = 150 + 25;
            int spacing = 55;
            int raise = 30;

            // Each label is drawn twice, first in black one pixel up and left, then in Text_Color.
            // The black copy shows as a drop shadow.
            spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(127, row1 - raise - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(128, row1 - raise), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
            // The bar is built in layers: a white 202x22 frame, a black 200x20 track one pixel
            // inside it, then a fill that starts 2 px in and is at most 196x16. This leaves a 2 px
            // black margin on every side when the bar is full.
            spriteBatch.Draw(image_box, new Rectangle(127, row1 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, row1, 200, 20), Color.Black);
            // Fill width is Lerp(0, 196, value / max), and the same ratio blends the colour from
            // red to light green. For example, Life 75 against Life_Max 100 gives 147 px at 75% of
            // the way to green. Lerp does not clamp, so a value above its max runs past the track.
            // Use_Original_Stats selects Life rather than My_Life.
            if (Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Life[Team[0].Number] / (float)Team_Stats.Life_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Life[Team[0].Number] / (float)Team_Stats.Life_Max));
            else spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Life[Team[0].Number] / (float)Team_Stats.Life_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Life[Team[0].Number] / (float)Team_Stats.Life_Max));

            // The right-hand column is shown only when Team[1] is human. Its x values (951, 952,
            // 954) are the left column's shifted by 824.
            if (Team[1].Is_Human)
            {
                spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(951, row1 - raise - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.DrawString(Font_Large, "LIFE", new Vector2(952, row1 - raise), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.Draw(image_box, new Rectangle(951, row1 - 1, 202, 22), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(952, row1, 200, 20), Color.Black);
                // The condition is inverted compared with the left column, and the branches are
                // swapped to match. Original stats therefore still read Life and the other mode
                // still reads My_Life.
                if (!Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Life[Team[1].Number] / (float)Team_Stats.Life_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Life[Team[1].Number] / (float)Team_Stats.Life_Max));
                else spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Life[Team[1].Number] / (float)Team_Stats.Life_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Life[Team[1].Number] / (float)Team_Stats.Life_Max));
            }

            // The DAMAGE row is the LIFE row moved down one spacing step. Its fill ratio is
            // Damage_Max or My_Damage_Max over Damage_Top.
            spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(127, row1 - raise + spacing - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(128, row1 - raise + spacing), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.Draw(image_box, new Rectangle(127, row1 + spacing - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, row1 + spacing, 200, 20), Color.Black);
            if (Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Damage_Max[Team[0].Number] / (float)Team_Stats.Damage_Top)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Damage_Max[Team[0].Number] / (float)Team_Stats.Damage_Top));
            else spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Damage_Max[Team[0].Number] / (float)Team_Stats.Damage_Top)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Damage_Max[Team[0].Number] / (float)Team_Stats.Damage_Top));

            if (Team[1].Is_Human)
            {
                spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(951, row1 - raise + spacing - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.DrawString(Font_Large, "DAMAGE", new Vector2(952, row1 - raise + spacing), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.Draw(image_box, new Rectangle(951, row1 + spacing - 1, 202, 22), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(952, row1 + spacing, 200, 20), Color.Black);
                if (!Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Damage_Max[Team[1].Number] / (float)Team_Stats.Damage_Top)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Damage_Max[Team[1].Number] / (float)Team_Stats.Damage_Top));
                else spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Damage_Max[Team[1].Number] / (float)Team_Stats.Damage_Top)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Damage_Max[Team[1].Number] / (float)Team_Stats.Damage_Top));
            }

            // The RECOVERY row is two spacing steps down. It measures Damage_Gain or
            // My_Damage_Gain against Recover_Max, with the float cast so the ratio is not
            // integer-divided.
            spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(127, row1 - raise + spacing * 2 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(128, row1 - raise + spacing * 2), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.Draw(image_box, new Rectangle(127, row1 + spacing * 2 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, row1 + spacing * 2, 200, 20), Color.Black);
            if (Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Damage_Gain[Team[0].Number] / (float)Team_Stats.Recover_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Damage_Gain[Team[0].Number] / (float)Team_Stats.Recover_Max));
            else spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Damage_Gain[Team[0].Number] / (float)Team_Stats.Recover_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Damage_Gain[Team[0].Number] / (float)Team_Stats.Recover_Max));

            if (Team[1].Is_Human)
            {
                spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(951, row1 - raise + spacing * 2 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.DrawString(Font_Large, "RECOVERY", new Vector2(952, row1 - raise + spacing * 2), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.Draw(image_box, new Rectangle(951, row1 + spacing * 2 - 1, 202, 22), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(952, row1 + spacing * 2, 200, 20), Color.Black);
                if (!Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.My_Damage_Gain[Team[1].Number] / (float)Team_Stats.Recover_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.My_Damage_Gain[Team[1].Number] / (float)Team_Stats.Recover_Max));
                else spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 2, (int)(MathHelper.Lerp(0f, 196f, Team_Stats.Damage_Gain[Team[1].Number] / (float)Team_Stats.Recover_Max)), 16), Color.Lerp(Color.Red, Color.LightGreen, Team_Stats.Damage_Gain[Team[1].Number] / (float)Team_Stats.Recover_Max));
            }

            // SPEED is drawn inverted: Lerp runs from 196 down to 0, and the colour runs from
            // light green to red. A smaller (Speed + 2) / Speed_Max ratio therefore gives a
            // longer, greener bar; for example, a ratio of 0.25 gives 147 px.
            spriteBatch.DrawString(Font_Large, "SPEED", new Vector2(127, row1 - raise + spacing * 3 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.DrawString(Font_Large, "SPEED", new Vector2(128, row1 - raise + spacing * 3), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.Draw(image_box, new Rectangle(127, row1 + spacing * 3 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, row1 + spacing * 3, 200, 20), Color.Black);
            // The +2 offset is added to the speed before it is divided by Speed_Max. Unlike the
            // rows above, there is no float cast here, so the ratio's precision depends on the
            // declared types of these fields.
            if (Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 3, (int)(MathHelper.Lerp(196f, 0f, (Team_Stats.Speed[Team[0].Number] + 2) / Team_Stats.Speed_Max)), 16), Color.Lerp(Color.LightGreen, Color.Red, (Team_Stats.Speed[Team[0].Number] + 2) / Team_Stats.Speed_Max));
            else spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 3, (int)(MathHelper.Lerp(196f, 0f, (Team_Stats.My_Speed[Team[0].Number] + 2) / Team_Stats.Speed_Max)), 16), Color.Lerp(Color.LightGreen, Color.Red, (Team_Stats.My_Speed[Team[0].Number] + 2) / Team_Stats.Speed_Max));

            if (Team[1].Is_Human)
            {
                spriteBatch.DrawString(Font_Large, "SPEED", new Vector2(951, row1 - raise + spacing * 3 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.DrawString(Font_Large, "SPEED", new Vector2(952, row1 - raise + spacing * 3), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.Draw(image_box, new Rectangle(951, row1 + spacing * 3 - 1, 202, 22), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(952, row1 + spacing * 3, 200, 20), Color.Black);
                if (!Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 3, (int)(MathHelper.Lerp(196f, 0f, (Team_Stats.My_Speed[Team[1].Number] + 2) / Team_Stats.Speed_Max)), 16), Color.Lerp(Color.LightGreen, Color.Red, (Team_Stats.My_Speed[Team[1].Number] + 2) / Team_Stats.Speed_Max));
                else spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 3, (int)(MathHelper.Lerp(196f, 0f, (Team_Stats.Speed[Team[1].Number] + 2) / Team_Stats.Speed_Max)), 16), Color.Lerp(Color.LightGreen, Color.Red, (Team_Stats.Speed[Team[1].Number] + 2) / Team_Stats.Speed_Max));
            }

            // JERSEY is the fifth row, four spacing steps below the first, at y 175 + 220 = 395.
            spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(127, row1 - raise + spacing * 4 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(128, row1 - raise + spacing * 4), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
            spriteBatch.Draw(image_box, new Rectangle(127, row1 + spacing * 4 - 1, 202, 22), Color.White);
            spriteBatch.Draw(image_box, new Rectangle(128, row1 + spacing * 4, 200, 20), Color.Black);
            // The fill ratio is (5 - jersey) / (Jersey_Min - 1), so a lower jersey value gives a
            // longer, greener bar; a ratio of 0.5 gives 98 px. As with SPEED, there is no float
            // cast, so the result depends on the field types.
            if (Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 4, (int)(MathHelper.Lerp(0f, 196f, (5 - Team_Stats.Jersey[Team[0].Number]) / (Team_Stats.Jersey_Min - 1))), 16), Color.Lerp(Color.Red, Color.LightGreen, (5 - Team_Stats.Jersey[Team[0].Number]) / (Team_Stats.Jersey_Min - 1)));
            else spriteBatch.Draw(image_box, new Rectangle(130, row1 + 2 + spacing * 4, (int)(MathHelper.Lerp(0f, 196f, (5 - Team_Stats.My_Jersey[Team[0].Number]) / (Team_Stats.Jersey_Min - 1))), 16), Color.Lerp(Color.Red, Color.LightGreen, (5 - Team_Stats.My_Jersey[Team[0].Number]) / (Team_Stats.Jersey_Min - 1)));

            if (Team[1].Is_Human)
            {
                spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(951, row1 - raise + spacing * 4 - 1), Color.Black, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.DrawString(Font_Large, "JERSEY", new Vector2(952, row1 - raise + spacing * 4), Text_Color, 0f, Vector2.Zero, 0.5f, 0, 0);
                spriteBatch.Draw(image_box, new Rectangle(951, row1 + spacing * 4 - 1, 202, 22), Color.White);
                spriteBatch.Draw(image_box, new Rectangle(952, row1 + spacing * 4, 200, 20), Color.Black);
                // The same inverted condition with swapped branches is used as in the other
                // right-column rows. The original-stats mode still reads Jersey, and the other
                // mode reads My_Jersey.
                if (!Use_Original_Stats) spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 4, (int)(MathHelper.Lerp(0f, 196f, (5 - Team_Stats.My_Jersey[Team[1].Number]) / (Team_Stats.Jersey_Min - 1))), 16), Color.Lerp(Color.Red, Color.LightGreen, (5 - Team_Stats.My_Jersey[Team[1].Number]) / (Team_Stats.Jersey_Min - 1)));
                else spriteBatch.Draw(image_box, new Rectangle(954, row1 + 2 + spacing * 4, (int)(MathHelper.Lerp(0f, 196f, (5 - Team_Stats.Jersey[Team[1].Number]) / (Team_Stats.Jersey_Min - 1))), 16), Color.Lerp(Color.Red, Color.LightGreen, (5 - Team_Stats.Jersey[Team[1].Number]) / (Team_Stats.Jersey_Min - 1)));
            }

            #endregion

            #region Names

            // The image_vs graphic is centred horizontally on x 640 with its top at y 100, between
            // the two team names.
            spriteBatch.Draw(image_vs, new Vector2(640, 100), null, Color.White, 0f, new Vector2(image_vs.Width / 2, 0), 1.0f, 0, 0);

            // Team 2
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[1].Number], new Vector2(1152 - Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).X - 2, 70), Color.Black, 0f, Vector2.Zero, 1.0f, 0, 0);
            // Team 2's name is right-aligned: its measured width is subtracted from 1152 so the
            // text always ends at x 1152, whatever its length. The black copy is offset 2 px up
            // and left, which gives the shadow.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[1].Number], new Vector2(1152 - Font_Large.MeasureString(Team_Stats.Names[Team[1].Number]).X, 72), Color.Yellow, 0f, Vector2.Zero, 1.0f, 0, 0);

            // Team 1
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number], new Vector2(126, 70), Color.Black, 0f, Vector2.Zero, 1.0f, 0, 0);
            // Team 1's name is left-aligned at x 128 and uses the same 2 px black shadow.
            spriteBatch.DrawString(Font_Large, Team_Stats.Names[Team[0].Number], new Vector2(128, 72), Color.Yellow, 0f, Vector2.Zero, 1.0f, 0, 0);

            #endregion

            #region Menu Icons

            // The team bar is centred on x 640, with its centre image_gamepad.Height + half its
            // own height above y 617. Slot n on the bar is centred at x = 640 - bar width / 2 + 50
            // + n * 98. Every lock, controller marker and label below uses that formula with
            // Team[n].Number, so markers follow the selected team.
            spriteBatch.Draw(image_team_bar, new Vector2(640, 617 - image_gamepad.Height - image_team_bar.Height / 2), null, Color.White, 0f, new Vector2(image_team_bar.Width / 2, image_team_bar.Height / 2), 1.0f, 0, 0);

            #region Locked

            // Locks depend on progress. Before Beat_Game is set, star mode locks all eight slots
            // (0 to 7), while original mode locks only slot 7, since 686 = 7 * 98.
            if (!Beat_Game)
            {
                if (Use_Star_Stats)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        spriteBatch.Draw(image_lock, new Vector2(640 - image_team_bar.Width / 2 + 50 + i * 98, 617 - image_gamepad.Height - image_team_bar.Height / 2), null, Color.White, 0f, new Vector2(image_lock.Width / 2, image_lock.Height / 2), 1.0f, 0, 0);
                    }
                }
                else spriteBatch.Draw(image_lock, new Vector2(640 - image_team_bar.Width / 2 + 50 + 686, 617 - image_gamepad.Height - image_team_bar.Height / 2), null, Color.White, 0f, new Vector2(image_lock.Width / 2, image_lock.Height / 2), 1.0f, 0, 0);
            }

            // Trial
            if (Guide.IsTrialMode)
            {
                // In trial mode the original roster additionally locks slots 2 through 6. Together
                // with the not-yet-beaten lock on slot 7, this leaves only slots 0 and 1 open;
                // star mode adds nothing here.
                if (!Use_Star_Stats)
                {
                    for (int i = 2; i < 7; i++)
                    {
                        spriteBatch.Draw(image_lock, new Vector2(640 - image_team_bar.Width / 2 + 50 + i * 98, 617 - image_gamepad.Height - image_team_bar.Height / 2), null, Color.White, 0f, new Vector2(image_lock.Width / 2, image_lock.Height / 2), 1.0f, 0, 0);
                    }
                }
            }

            #endregion
            #region Controllers

            // Team 1
            if (Team[0].Gamepad == 0) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, MathHelper.ToRadians(180), new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, 0, 0);
            else if (Team[0].Gamepad == 1) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, 0, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, SpriteEffects.FlipVertically, 0);
            else if (Team[0].Gamepad == 2) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, 0, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, SpriteEffects.FlipHorizontally, 0);
            else spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, 0f, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, 0, 0);

            // When both teams are human, team 1's marker is labelled with a red "1" until
            // Team[0].Is_Ready, and image_control_b replaces the label after that. Against the AI,
            // image_control_a is shown instead. Vertical centring uses the height of "0" so every
            // label sits on the same line.
            if (Team[1].Is_Human)
            {
                if (!Team[0].Is_Ready)
                    spriteBatch.DrawString(Font_Large, "1", new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height + 5), Color.Red, 0f, new Vector2(Font_Large.MeasureString("1").X / 2, Font_Large.MeasureString("0").Y / 2), 0.5f, 0, 0);
                else spriteBatch.Draw(image_control_b, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, 0f, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1.0f, 0, 0);
            }
            else spriteBatch.Draw(image_control_a, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[0].Number * 98, 617 - image_gamepad.Height - image_team_bar.Height), null, Color.White, 0f, new Vector2(image_control_a.Width / 2, image_control_a.Height / 2), 1.0f, 0, 0);

            // Team 2
            if (Team[1].Is_Human)
            {
                // Team 2's marker uses the same orientation table as team 1's but sits one
                // team-bar height lower, at 617 - image_gamepad.Height. This keeps the two markers
                // apart when both teams pick the same slot.
                if (Team[1].Gamepad == 0) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height), null, Color.White, MathHelper.ToRadians(180), new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, 0, 0);
                else if (Team[1].Gamepad == 1) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height), null, Color.White, 0, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, SpriteEffects.FlipVertically, 0);
                else if (Team[1].Gamepad == 2) spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height), null, Color.White, 0, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, SpriteEffects.FlipHorizontally, 0);
                else spriteBatch.Draw(image_gamepad, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height), null, Color.White, 0f, new Vector2(image_gamepad.Width / 2, image_gamepad.Height / 2), 1.0f, 0, 0);

                // Team 2 is labelled with a light-blue "2" until it is ready, and then
                // image_control_b replaces the label, mirroring team 1's logic at the lower marker
                // row.
                if (!Team[1].Is_Ready)
                    spriteBatch.DrawString(Font_Large, "2", new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height + 5), Color.LightBlue, 0f, new Vector2(Font_Large.MeasureString("2").X / 2, Font_Large.MeasureString("0").Y / 2), 0.5f, 0, 0);
                else spriteBatch.Draw(image_control_b, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad.Height), null, Color.White, 0f, new Vector2(image_control_b.Width / 2, image_control_b.Height / 2), 1.0f, 0, 0);
            }
            // AI
            else
            {
                // An AI-controlled Team[1] gets image_gamepad_ai rotated 180 degrees at the lower
                // marker row. A light-blue "cp" is drawn over it in Font_Menu, shifted 1 px left
                // and 2 px down.
                spriteBatch.Draw(image_gamepad_ai, new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98, 617 - image_gamepad_ai.Height), null, Color.White, MathHelper.ToRadians(180), new Vector2(image_gamepad_ai.Width / 2, image_gamepad_ai.Height / 2), 1.0f, 0, 0);
                spriteBatch.DrawString(Font_Menu, "cp", new Vector2(640 - image_team_bar.Width / 2 + 50 + Team[1].Number * 98 - 1, 617 - image_gamepad.Height + 2), Color.LightBlue, 0f, new Vector2(Font_Menu.MeasureString("cp").X / 2, Font_Menu.MeasureString("0").Y / 2), 1.0f, 0, 0);
            }
            #endregion

            // The stat-mode bar is left-aligned with the team bar: its centre is the team bar's
            // left edge plus half its own width. Its label, centred on the same point at scale
            // 0.9, reads "ORIGINAL STATS" or "MY STATS" to match the data the stat rows above are
            // using.
            spriteBatch.Draw(image_bar, new Vector2(640 - image_team_bar.Width / 2 + image_bar.Width / 2, 648 - image_bar.Height / 2), null, new Color((byte)44, (byte)119, (byte)255), 0f, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1.0f, 0, 0);
            if (Use_Original_Stats) spriteBatch.DrawString(Font, "ORIGINAL STATS", new Vector2(640 - image_team_bar.Width / 2 + image_bar.Width / 2, 648 - image_bar.Height / 2), Color.White, 0f, new Vector2(Font.MeasureString("ORIGINAL STATS").X / 2, Font.MeasureString("0").Y / 2), 0.9f, 0, 0);
            else spriteBatch.DrawString(Font, "MY STATS", new Vector2(640 - image_team_bar.Width / 2 + image_bar.Width / 2, 648 - image_bar.Height / 2), Color.White, 0f, new Vector2(Font.MeasureString("MY STATS").X / 2, Font.MeasureString("0").Y / 2), 0.9f, 0, 0);
            // image_control_x is placed 5 px to the right of the stat-mode bar's right edge,
            // vertically centred on the bar.
            spriteBatch.Draw(image_control_x, new Vector2(640 - image_team_bar.Width / 2 + image_bar.Width / 2 + image_bar.Width / 2 + image_control_x.Width / 2 + 5, 648 - image_bar.Height / 2), null, Color.White, 0f, new Vector2(image_control_x.Width / 2, image_control_x.Height / 2), 1.0f, 0, 0);
            // When Team[1] is not human, a yellow bar right-aligned to the team bar is added. Its
            // label reads "ALL STARS" or "ORIGINALS" according to Use_Star_Stats, the same flag
            // that drives the ring of sprites and the lock layout.
            if (!Team[1].Is_Human)
            {
                spriteBatch.Draw(image_bar, new Vector2(640 + image_team_bar.Width / 2 - image_bar.Width / 2, 648 - image_bar.Height / 2), null, Color.Yellow, 0f, new Vector2(image_bar.Width / 2, image_bar.Height / 2), 1.0f, 0, 0);
                if (Use_Star_Stats) spriteBatch.DrawString(Font, "ALL STARS", new Vector2(640 + image_team_bar.Width / 2 - image_bar.Width / 2, 648 - image_bar.Height / 2), Color.White, 0f, new Vector2(Font.MeasureString("ALL STARS").X / 2, Font.MeasureString("0").Y / 2), 0.9f, 0, 0);
                else spriteBatch.DrawString(Font, "ORIGINALS", new Vector2(640 + image_team_bar.Width / 2 - image_bar.Width / 2, 648 - image_bar.Height / 2), Color.White, 0f, new Vector2(Font.MeasureString("ORIGINALS").X / 2, Font.MeasureString("0").Y / 2), 0.9f, 0, 0);
                // image_control_y is placed to the left of the yellow bar. The gap is computed
                // from image_control_x's width plus 5 px, not from its own width.
                spriteBatch.Draw(image_control_y, new Vector2(640 + image_team_bar.Width / 2 - image_bar.Width / 2 - image_bar.Width / 2 - image_control_x.Width / 2 - 5, 648 - image_bar.Height / 2), null, Color.White, 0f, new Vector2(image_control_y.Width / 2, image_control_y.Height / 2), 1.0f, 0, 0);
            }

            // The back icon uses a left-edge origin at x 128, the same left margin as team 1's
            // name and stat labels. The "BACK" text starts 5 px after the icon, 2 px lower, at
            // scale 0.75.
            spriteBatch.Draw(image_control_back, new Vector2(128, 648 - image_control_back.Height / 2), null, Color.White, 0, new Vector2(0, image_control_back.Height / 2), 1.0f, 0, 0);
            spriteBatch.DrawString(Font, "BACK", new Vector2(128 + image_control_back.Width + 5, 648 - image_control_back.Height / 2 + 2), Text_Color, 0f, new Vector2(0, Font.MeasureString("0").Y / 2), 0.75f, 0, 0);

            #endregion

            // Draw_Intro is called last, so anything it draws is submitted after, and can cover,
            // the entire selection screen.
            Draw_Intro();
        }

        #endregion
    }
}
