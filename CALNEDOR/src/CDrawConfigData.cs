/*
 * Keeps the serial settings, protocol and VC name of a configuration, together with up to 32
 * devices placed by their order number. DrawConfig paints them on a panel as a two-line header and
 * a row of box shapes. Sort2OrderNo must run first, because drawing walks the slot array it fills.
 * Drawing goes straight onto the panel through CreateGraphics, and each call adds a small label to
 * the panel.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using P04Com1;
using P20VcFileIo1;

namespace CALNEDOR
{
    public class CDrawConfigData
    {
        public string m_strVcName;
        public int m_iProtocolId;
        public int iLocaleId;
        public CSet m_set;
        internal int m_iDeviceCnt;
        /// <summary>
        /// There are 32 fixed slots and a device's OrderNo is its slot index. Empty slots stay null
        /// and are skipped when drawing.
        /// </summary>
        internal CDrawData[] m_aryDrawData = new CDrawData[32];

        public class CDrawData
        {
            internal string strModelName;
            internal int iTypeId;
            internal CVcModel.CDevice device = new CVcModel.CDevice();
        }

        
        public CDrawConfigData()
        {
            m_set = new CSet();
        }
        
        internal void Sort2OrderNo(CVcFileIo vcFileIo)
        {
            // The count is reset, but slots filled by an earlier call are not cleared here.
            m_iDeviceCnt = 0;

            foreach (CVcModel vcModel in vcFileIo.ListVcModel)
            {
                foreach (CVcModel.CDevice device in vcModel.ListVcDevice)
                {
                    // Order numbers outside 0 to 31 are reported in a message box and skipped, so
                    // they are neither stored nor counted.
                    if (device.OrderNo < 0 || 31 < device.OrderNo)
                    {
                        MessageBox.Show(Assembly.GetExecutingAssembly().GetName().Name + " Sort2Order() OrderNo error : " 
                            + device.OrderNo.ToString());
                        continue;
                    }
                    CDrawData drawData = new CDrawData();
                    drawData.strModelName = vcModel.ModelName;
                    drawData.iTypeId = vcModel.TypeId;
                    drawData.device = device;
                    // A later device with the same OrderNo replaces the earlier one in its slot,
                    // while the count still rises for both.
                    m_aryDrawData[device.OrderNo] = drawData;
                    ++m_iDeviceCnt;
                }
            }
        }

        internal void DrawConfig(Panel panel, int panelX, int panelY)
        {
            Graphics g = panel.CreateGraphics();
            Pen pen = new Pen(Color.Black, 1);
            Brush brush = new SolidBrush(Color.Black);
            Color blueColor = Color.LightSkyBlue;
            Brush blueBrush = new SolidBrush(blueColor);

            int r, gr, b;
            // The top face uses a lighter shade: each channel of the base color gets 20 added,
            // capped at 255, so a channel of 240 becomes 255.
            if (blueColor.R < 235)
            {
                r = blueColor.R + 20;
            }
            else
            {
                r = 255;
            }
            if (blueColor.G < 235)
            {
                gr = blueColor.G + 20;
            }
            else
            {
                gr = 255;
            }
            if (blueColor.B < 235)
            {
                b = blueColor.B + 20;
            }
            else
            {
                b = 255;
            }
            Brush lightBrush = new SolidBrush(Color.FromArgb(r, gr, b));

            // The side face uses a darker shade: each channel has 30 taken off, floored at 0, so a
            // channel of 20 becomes 0.
            if (blueColor.R > 30)
            {
                r = blueColor.R - 30;
            }
            else
            {
                r = 0;
            }
            if (blueColor.G > 30)
            {
                gr = blueColor.G - 30;
            }
            else
            {
                gr = 0;
            }
            if (blueColor.B > 30)
            {
                b = blueColor.B - 30;
            }
            else
            {
                b = 0;
            }
            Brush deepBrush = new SolidBrush(Color.FromArgb(r, gr, b));
            
            Font fnt = new Font("Arial", 9);
            g.Clear(panel.BackColor);

            Point startPoint = new Point(panelX, panelY);
            // AutoScrollPosition is zero or negative once the panel is scrolled, so adding it
            // keeps the drawing in line with the scrolled content.
            startPoint.X += panel.AutoScrollPosition.X;
            startPoint.Y += panel.AutoScrollPosition.Y;
            Point letterPoint = new Point();
            letterPoint.X = startPoint.X + 10;
            letterPoint.Y = startPoint.Y;

            string protName;
            // Protocol id 0 is labelled as LORBEDEX communication; every other id is shown as ANSI
            // X3.28.
            if (m_iProtocolId == 0)
            {
                protName = "RKC通信";
            }
            else
            {
                protName = "ANSI X3.28";
            }
            protName = protName + "   "
                + m_set.Name + "   "
                + m_set.BaudRate.ToString();
            g.DrawString(protName, fnt, brush, letterPoint);

            letterPoint.X = startPoint.X + 10;
            letterPoint.Y += 15;
            g.DrawString(m_strVcName, fnt, brush, letterPoint);

            // The wider of the two header lines sets Xlabel, the smallest X allowed for the label
            // added at the end.
            SizeF labelSize1 = g.MeasureString(protName, fnt);
            SizeF labelSize2 = g.MeasureString(m_strVcName, fnt);
            if (labelSize1.Width < labelSize2.Width)
            {
                labelSize1.Width = labelSize2.Width;
            }

            // Boxes start 50 pixels below the header and are 80 pixels tall. Their top and side
            // faces lean 30 pixels right (diffX) and 15 up (diffY).
            int Xlabel = letterPoint.X + (int)labelSize1.Width + 30;
            int x = startPoint.X + 10;
            int y = startPoint.Y + 50;
            int h = 80;
            int lineHeight = fnt.Height;
            int diffX = 30;
            int diffY = 15;

            PointF drawPoint = new PointF();
            foreach (CDrawData drawData in m_aryDrawData)
            {
                if (drawData != null)
                {
                    int w = 80;
                    drawPoint.X = x + 2;
                    drawPoint.Y = y + 8;
                    // Width grows with the channel count: up to 4 channels gives 80, 5 to 10 gives
                    // 120, and 11 or more gives 160.
                    if (drawData.device.ChannelCount > 4)
                    {
                        w = 120;
                    }
                    if (drawData.device.ChannelCount > 10)
                    {
                        w = 160;
                    }
                    Rectangle orgRect = new Rectangle(x, y, w, h);
                    
                    g.FillRectangle(blueBrush, orgRect);
                    g.DrawRectangle(pen, orgRect);
                    
                    // The top face is a parallelogram whose back edge is the front edge moved by
                    // diffX and diffY.
                    Point[] leftPoints =
                    {
                        new Point(x,y),
                        new Point(x + diffX, y - diffY),
                        new Point(x + diffX + w, y - diffY),
                        new Point(x + w, y)
                    };
                    g.FillPolygon(lightBrush, leftPoints);
                    g.DrawPolygon(pen, leftPoints);
                    
                    // The side face sits on the right edge, and its lower back corner is raised by
                    // diffY plus 8 pixels.
                    Point[] rightPoints =
                    {
                        new Point(x + w, y),
                        new Point(x + w + diffX, y - diffY),
                        new Point(x + w + diffX, y + h - diffY - 8),
                        new Point(x + w, y + h)
                    };
                    g.FillPolygon(deepBrush, rightPoints);
                    g.DrawPolygon(pen, rightPoints);

                    string name = String.Format("{0}", drawData.strModelName);
                    SizeF size = g.MeasureString(name, fnt);
                    // Text is centred only when it fits inside the box. Otherwise it keeps the X
                    // of the line above, or x + 2 for the first line.
                    if (size.Width < w)
                    {
                        drawPoint.X = x + (w - size.Width) / 2;
                    }
                    g.DrawString(name, fnt, brush, drawPoint);

                    drawPoint.Y = drawPoint.Y + lineHeight + 2;
                    string address;
                    // Boxes narrower than 120 use the short "add:" prefix.
                    if (w < 120)
                    {
                        address = String.Format("add:{0}", drawData.device.AddressString);
                    }
                    else
                    {
                        address = String.Format("address:{0}", drawData.device.AddressString);
                    }
                    size = g.MeasureString(address, fnt);
                    if (size.Width < w)
                    {
                        drawPoint.X = x + (w - size.Width) / 2;
                    }
                    g.DrawString(address, fnt, brush, drawPoint);

                    drawPoint.Y = drawPoint.Y + lineHeight + 2;
                    string channel = String.Format("{0}ch", drawData.device.ChannelCount.ToString());
                    size = g.MeasureString(channel, fnt);
                    if (size.Width < w)
                    {
                        drawPoint.X = x + (w - size.Width) / 2;
                    }
                    g.DrawString(channel, fnt, brush, drawPoint);
                    
                    // Boxes are laid edge to edge in slot order, with no gap for empty slots, so
                    // each box mostly paints over the side face of the one before it.
                    x += w;
                }
            }

            // A 1 by 1 pixel label is placed past the last box and below the row. On a panel with
            // AutoScroll on, this widens the scrollable area so the whole drawing can be reached.
            // Each call adds another label.
            Label label = new Label();
            label.Size = new Size(1, 1);
            Point loc = new Point(x + diffX + 30, y + h + 30);
            if (loc.X < Xlabel)
            {
                loc.X = Xlabel;
            }
            label.Location = loc;
            panel.Controls.Add(label);
            label.Visible = true;
        }
    }
}
