/*
 * Lays out the stock and mixing tab pages. Every grid gets the same bold light-cyan header style,
 * two edit panels sit beside the product grids, and buttons and grid clicks are wired to the
 * form's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net.Mail;

using ExcelDataReader;
using Excel = Microsoft.Office.Interop.Excel;

using System.Net.Sockets;

using Microsoft.Office.Interop.Word;
using Microsoft.Reporting.WinForms;
using System.Runtime.CompilerServices;

using Vlc.DotNet.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Text.Json;
using System.Net.WebSockets;
using System.Text.Encodings;

namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        #region <디자인>
        #region 원자재 재고, 제품재고
        /// <summary>
        /// Creates none of the controls it configures, so they must already exist when it runs; it
        /// only sets layout, styles and event handlers and adds children to tab pages and panels.
        /// </summary>
        private void InitializeComponentPart8()
        {
            DataGridViewCellStyle dataGridViewCellStyle37 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new DataGridViewCellStyle();
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIvtryCus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dgvIvtryCus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIvtryCus.EnableHeadersVisualStyles = false;
            this.dgvIvtryCus.Location = new System.Drawing.Point(934, 54);
            this.dgvIvtryCus.Name = "dgvIvtryCus";
            this.dgvIvtryCus.RowHeadersWidth = 4;
            this.dgvIvtryCus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIvtryCus.Size = new System.Drawing.Size(930, 843);
            this.dgvIvtryCus.TabIndex = 111;

            this.btnMrtlStore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMrtlStore.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMrtlStore.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMrtlStore.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMrtlStore.Location = new System.Drawing.Point(287, 14);
            this.btnMrtlStore.Margin = new System.Windows.Forms.Padding(0);
            this.btnMrtlStore.Name = "btnMrtlStore";
            this.btnMrtlStore.Size = new System.Drawing.Size(102, 39);
            this.btnMrtlStore.TabIndex = 110;
            this.btnMrtlStore.Text = "인천";
            this.btnMrtlStore.UseVisualStyleBackColor = false;
            this.btnMrtlStore.Click += new System.EventHandler(this.btnMrtlStore_Click);

            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label31.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label31.ForeColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(20, 15);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(254, 38);
            this.label31.TabIndex = 99;
            this.label31.Text = "원자재 재고(품목별)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvRmInventory
            // 
            this.dGvRmInventory.AllowUserToAddRows = false;
            this.dGvRmInventory.AllowUserToDeleteRows = false;
            this.dGvRmInventory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvRmInventory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dGvRmInventory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvRmInventory.EnableHeadersVisualStyles = false;
            this.dGvRmInventory.Location = new System.Drawing.Point(20, 54);
            this.dGvRmInventory.Name = "dGvRmInventory";
            this.dGvRmInventory.RowHeadersWidth = 4;
            this.dGvRmInventory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvRmInventory.Size = new System.Drawing.Size(871, 843);
            this.dGvRmInventory.TabIndex = 98;
            this.dGvRmInventory.Click += new System.EventHandler(this.dGvRmInventory_Click);

            // 
            // 제품재고
            // 
            this.제품재고.Controls.Add(this.panel5);
            this.제품재고.Controls.Add(this.panel4);
            this.제품재고.Controls.Add(this.btnCopyProdHis);
            this.제품재고.Controls.Add(this.btnCopyProdStock);
            this.제품재고.Controls.Add(this.btnExcelProdStock);
            this.제품재고.Controls.Add(this.btnExcelProdHis);
            this.제품재고.Controls.Add(this.label135);
            this.제품재고.Controls.Add(this.label134);
            this.제품재고.Controls.Add(this.btnStockSite);
            this.제품재고.Controls.Add(this.label61);
            this.제품재고.Controls.Add(this.dGvProdStock2);
            this.제품재고.Controls.Add(this.label58);
            this.제품재고.Controls.Add(this.dGvProdHistory);
            this.제품재고.Location = new System.Drawing.Point(4, 22);
            this.제품재고.Name = "제품재고";
            this.제품재고.Size = new System.Drawing.Size(1878, 965);
            this.제품재고.TabIndex = 17;
            this.제품재고.Text = "제품재고";
            this.제품재고.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Controls.Add(this.label218);
            this.panel5.Controls.Add(this.tBxUpdProdStockRework);
            this.panel5.Controls.Add(this.label200);
            this.panel5.Controls.Add(this.label201);
            this.panel5.Controls.Add(this.tBxProdName2);
            this.panel5.Controls.Add(this.label202);
            this.panel5.Controls.Add(this.label203);
            this.panel5.Controls.Add(this.label204);
            this.panel5.Controls.Add(this.tBxUpdProdStockCmnt);
            this.panel5.Controls.Add(this.label205);
            this.panel5.Controls.Add(this.btnUpdProdStock);
            this.panel5.Controls.Add(this.label206);
            this.panel5.Controls.Add(this.tBxUpdProdStockalhigh);
            this.panel5.Controls.Add(this.label207);
            this.panel5.Controls.Add(this.tBxUpdProdStockallow);
            this.panel5.Controls.Add(this.label208);
            this.panel5.Controls.Add(this.tBxUpdProdStockfe);
            this.panel5.Controls.Add(this.label209);
            this.panel5.Controls.Add(this.tBxUpdProdStockmagnetfe);
            this.panel5.Controls.Add(this.label210);
            this.panel5.Controls.Add(this.tBxUpdProdStockcapacity);
            this.panel5.Controls.Add(this.tBxUpdProdStock12high);
            this.panel5.Controls.Add(this.tBxUpdProdStockzinc);
            this.panel5.Controls.Add(this.tBxUpdProdStock12low);
            this.panel5.Controls.Add(this.tBxUpdProdStock12drum);
            this.panel5.Location = new System.Drawing.Point(1431, 538);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(437, 410);
            this.panel5.TabIndex = 499;
            // 
            // label218
            // 
            this.label218.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label218.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label218.ForeColor = System.Drawing.Color.Transparent;
            this.label218.Location = new System.Drawing.Point(7, 373);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(166, 25);
            this.label218.TabIndex = 499;
            this.label218.Text = "재파쇄대기";
            this.label218.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockRework
            // 
            this.tBxUpdProdStockRework.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockRework.Location = new System.Drawing.Point(179, 372);
            this.tBxUpdProdStockRework.MaxLength = 200;
            this.tBxUpdProdStockRework.Name = "tBxUpdProdStockRework";
            this.tBxUpdProdStockRework.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockRework.TabIndex = 498;
            // 
            // label200
            // 
            this.label200.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label200.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label200.ForeColor = System.Drawing.Color.Transparent;
            this.label200.Location = new System.Drawing.Point(7, 8);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(166, 25);
            this.label200.TabIndex = 113;
            this.label200.Text = "제품명";
            this.label200.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label201
            // 
            this.label201.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label201.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label201.ForeColor = System.Drawing.Color.Transparent;
            this.label201.Location = new System.Drawing.Point(7, 335);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(166, 25);
            this.label201.TabIndex = 497;
            this.label201.Text = "아연";
            this.label201.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxProdName2
            // 
            this.tBxProdName2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxProdName2.Location = new System.Drawing.Point(7, 34);
            this.tBxProdName2.MaxLength = 200;
            this.tBxProdName2.Name = "tBxProdName2";
            this.tBxProdName2.ReadOnly = true;
            this.tBxProdName2.Size = new System.Drawing.Size(423, 26);
            this.tBxProdName2.TabIndex = 460;
            // 
            // label202
            // 
            this.label202.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label202.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label202.ForeColor = System.Drawing.Color.Transparent;
            this.label202.Location = new System.Drawing.Point(7, 302);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(166, 25);
            this.label202.TabIndex = 496;
            this.label202.Text = "콘덴서";
            this.label202.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label203
            // 
            this.label203.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label203.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label203.ForeColor = System.Drawing.Color.Transparent;
            this.label203.Location = new System.Drawing.Point(7, 62);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(166, 25);
            this.label203.TabIndex = 461;
            this.label203.Text = "특이사항";
            this.label203.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label204
            // 
            this.label204.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label204.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label204.ForeColor = System.Drawing.Color.Transparent;
            this.label204.Location = new System.Drawing.Point(7, 269);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(166, 25);
            this.label204.TabIndex = 495;
            this.label204.Text = "와류고철";
            this.label204.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockCmnt
            // 
            this.tBxUpdProdStockCmnt.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockCmnt.Location = new System.Drawing.Point(179, 61);
            this.tBxUpdProdStockCmnt.MaxLength = 200;
            this.tBxUpdProdStockCmnt.Name = "tBxUpdProdStockCmnt";
            this.tBxUpdProdStockCmnt.Size = new System.Drawing.Size(251, 26);
            this.tBxUpdProdStockCmnt.TabIndex = 462;
            // 
            // label205
            // 
            this.label205.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label205.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label205.ForeColor = System.Drawing.Color.Transparent;
            this.label205.Location = new System.Drawing.Point(7, 236);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(166, 25);
            this.label205.TabIndex = 494;
            this.label205.Text = "고철";
            this.label205.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdProdStock
            // 
            this.btnUpdProdStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpdProdStock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpdProdStock.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUpdProdStock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUpdProdStock.Location = new System.Drawing.Point(344, 346);
            this.btnUpdProdStock.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdProdStock.Name = "btnUpdProdStock";
            this.btnUpdProdStock.Size = new System.Drawing.Size(86, 52);
            this.btnUpdProdStock.TabIndex = 463;
            this.btnUpdProdStock.Text = "수정";
            this.btnUpdProdStock.UseVisualStyleBackColor = false;
            this.btnUpdProdStock.Click += new System.EventHandler(this.btnUpdProdStock_Click);
            // 
            // label206
            // 
            this.label206.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label206.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label206.ForeColor = System.Drawing.Color.Transparent;
            this.label206.Location = new System.Drawing.Point(7, 203);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(166, 25);
            this.label206.TabIndex = 493;
            this.label206.Text = "륨저가";
            this.label206.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockalhigh
            // 
            this.tBxUpdProdStockalhigh.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockalhigh.Location = new System.Drawing.Point(179, 173);
            this.tBxUpdProdStockalhigh.MaxLength = 200;
            this.tBxUpdProdStockalhigh.Name = "tBxUpdProdStockalhigh";
            this.tBxUpdProdStockalhigh.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockalhigh.TabIndex = 480;
            // 
            // label207
            // 
            this.label207.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label207.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label207.ForeColor = System.Drawing.Color.Transparent;
            this.label207.Location = new System.Drawing.Point(7, 174);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(166, 25);
            this.label207.TabIndex = 492;
            this.label207.Text = "륨고가";
            this.label207.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockallow
            // 
            this.tBxUpdProdStockallow.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockallow.Location = new System.Drawing.Point(179, 202);
            this.tBxUpdProdStockallow.MaxLength = 200;
            this.tBxUpdProdStockallow.Name = "tBxUpdProdStockallow";
            this.tBxUpdProdStockallow.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockallow.TabIndex = 481;
            // 
            // label208
            // 
            this.label208.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label208.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label208.ForeColor = System.Drawing.Color.Transparent;
            this.label208.Location = new System.Drawing.Point(7, 146);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(166, 25);
            this.label208.TabIndex = 491;
            this.label208.Text = "12이하드럼";
            this.label208.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockfe
            // 
            this.tBxUpdProdStockfe.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockfe.Location = new System.Drawing.Point(179, 236);
            this.tBxUpdProdStockfe.MaxLength = 200;
            this.tBxUpdProdStockfe.Name = "tBxUpdProdStockfe";
            this.tBxUpdProdStockfe.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockfe.TabIndex = 482;
            // 
            // label209
            // 
            this.label209.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label209.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label209.ForeColor = System.Drawing.Color.Transparent;
            this.label209.Location = new System.Drawing.Point(7, 118);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(166, 25);
            this.label209.TabIndex = 490;
            this.label209.Text = "12파이이하";
            this.label209.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockmagnetfe
            // 
            this.tBxUpdProdStockmagnetfe.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockmagnetfe.Location = new System.Drawing.Point(179, 269);
            this.tBxUpdProdStockmagnetfe.MaxLength = 200;
            this.tBxUpdProdStockmagnetfe.Name = "tBxUpdProdStockmagnetfe";
            this.tBxUpdProdStockmagnetfe.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockmagnetfe.TabIndex = 483;
            // 
            // label210
            // 
            this.label210.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label210.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label210.ForeColor = System.Drawing.Color.Transparent;
            this.label210.Location = new System.Drawing.Point(7, 90);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(166, 25);
            this.label210.TabIndex = 489;
            this.label210.Text = "12파이이상";
            this.label210.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdStockcapacity
            // 
            this.tBxUpdProdStockcapacity.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockcapacity.Location = new System.Drawing.Point(179, 301);
            this.tBxUpdProdStockcapacity.MaxLength = 200;
            this.tBxUpdProdStockcapacity.Name = "tBxUpdProdStockcapacity";
            this.tBxUpdProdStockcapacity.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockcapacity.TabIndex = 484;
            // 
            // tBxUpdProdStock12high
            // 
            this.tBxUpdProdStock12high.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStock12high.Location = new System.Drawing.Point(179, 89);
            this.tBxUpdProdStock12high.MaxLength = 200;
            this.tBxUpdProdStock12high.Name = "tBxUpdProdStock12high";
            this.tBxUpdProdStock12high.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStock12high.TabIndex = 488;
            // 
            // tBxUpdProdStockzinc
            // 
            this.tBxUpdProdStockzinc.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStockzinc.Location = new System.Drawing.Point(179, 334);
            this.tBxUpdProdStockzinc.MaxLength = 200;
            this.tBxUpdProdStockzinc.Name = "tBxUpdProdStockzinc";
            this.tBxUpdProdStockzinc.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStockzinc.TabIndex = 485;
            // 
            // tBxUpdProdStock12low
            // 
            this.tBxUpdProdStock12low.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStock12low.Location = new System.Drawing.Point(179, 117);
            this.tBxUpdProdStock12low.MaxLength = 200;
            this.tBxUpdProdStock12low.Name = "tBxUpdProdStock12low";
            this.tBxUpdProdStock12low.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStock12low.TabIndex = 487;
            // 
            // tBxUpdProdStock12drum
            // 
            this.tBxUpdProdStock12drum.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdStock12drum.Location = new System.Drawing.Point(179, 145);
            this.tBxUpdProdStock12drum.MaxLength = 200;
            this.tBxUpdProdStock12drum.Name = "tBxUpdProdStock12drum";
            this.tBxUpdProdStock12drum.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdStock12drum.TabIndex = 486;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.label145);
            this.panel4.Controls.Add(this.label199);
            this.panel4.Controls.Add(this.tBxProdName1);
            this.panel4.Controls.Add(this.label195);
            this.panel4.Controls.Add(this.label146);
            this.panel4.Controls.Add(this.label196);
            this.panel4.Controls.Add(this.tBxComment);
            this.panel4.Controls.Add(this.label197);
            this.panel4.Controls.Add(this.btnUpdProd);
            this.panel4.Controls.Add(this.label198);
            this.panel4.Controls.Add(this.tBxUpdProdalhigh);
            this.panel4.Controls.Add(this.label193);
            this.panel4.Controls.Add(this.tBxUpdProdallow);
            this.panel4.Controls.Add(this.label194);
            this.panel4.Controls.Add(this.tBxUpdProdfe);
            this.panel4.Controls.Add(this.label192);
            this.panel4.Controls.Add(this.tBxUpdProdmagnetfe);
            this.panel4.Controls.Add(this.label191);
            this.panel4.Controls.Add(this.tBxUpdProdcapacity);
            this.panel4.Controls.Add(this.tBxUpdProd12high);
            this.panel4.Controls.Add(this.tBxUpdProdzinc);
            this.panel4.Controls.Add(this.tBxUpdProd12down);
            this.panel4.Controls.Add(this.tBxUpdProd12drum);
            this.panel4.Location = new System.Drawing.Point(1431, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(437, 410);
            this.panel4.TabIndex = 498;
            // 
            // label145
            // 
            this.label145.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label145.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label145.ForeColor = System.Drawing.Color.Transparent;
            this.label145.Location = new System.Drawing.Point(7, 8);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(166, 25);
            this.label145.TabIndex = 113;
            this.label145.Text = "제품명";
            this.label145.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label199
            // 
            this.label199.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label199.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label199.ForeColor = System.Drawing.Color.Transparent;
            this.label199.Location = new System.Drawing.Point(7, 373);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(166, 25);
            this.label199.TabIndex = 497;
            this.label199.Text = "아연";
            this.label199.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxProdName1
            // 
            this.tBxProdName1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxProdName1.Location = new System.Drawing.Point(7, 34);
            this.tBxProdName1.MaxLength = 200;
            this.tBxProdName1.Name = "tBxProdName1";
            this.tBxProdName1.ReadOnly = true;
            this.tBxProdName1.Size = new System.Drawing.Size(423, 26);
            this.tBxProdName1.TabIndex = 460;
            // 
            // label195
            // 
            this.label195.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label195.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label195.ForeColor = System.Drawing.Color.Transparent;
            this.label195.Location = new System.Drawing.Point(7, 340);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(166, 25);
            this.label195.TabIndex = 496;
            this.label195.Text = "콘덴서";
            this.label195.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label146
            // 
            this.label146.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label146.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label146.ForeColor = System.Drawing.Color.Transparent;
            this.label146.Location = new System.Drawing.Point(7, 76);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(166, 25);
            this.label146.TabIndex = 461;
            this.label146.Text = "특이사항";
            this.label146.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label146.Visible = false;
            // 
            // label196
            // 
            this.label196.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label196.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label196.ForeColor = System.Drawing.Color.Transparent;
            this.label196.Location = new System.Drawing.Point(7, 307);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(166, 25);
            this.label196.TabIndex = 495;
            this.label196.Text = "와류고철";
            this.label196.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxComment
            // 
            this.tBxComment.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxComment.Location = new System.Drawing.Point(179, 75);
            this.tBxComment.MaxLength = 200;
            this.tBxComment.Name = "tBxComment";
            this.tBxComment.Size = new System.Drawing.Size(251, 26);
            this.tBxComment.TabIndex = 462;
            this.tBxComment.Visible = false;
            // 
            // label197
            // 
            this.label197.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label197.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label197.ForeColor = System.Drawing.Color.Transparent;
            this.label197.Location = new System.Drawing.Point(7, 274);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(166, 25);
            this.label197.TabIndex = 494;
            this.label197.Text = "고철";
            this.label197.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdProd
            // 
            this.btnUpdProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnUpdProd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpdProd.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUpdProd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnUpdProd.Location = new System.Drawing.Point(344, 346);
            this.btnUpdProd.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdProd.Name = "btnUpdProd";
            this.btnUpdProd.Size = new System.Drawing.Size(86, 52);
            this.btnUpdProd.TabIndex = 463;
            this.btnUpdProd.Text = "수정";
            this.btnUpdProd.UseVisualStyleBackColor = false;
            this.btnUpdProd.Click += new System.EventHandler(this.btnUpdProd_Click);
            // 
            // label198
            // 
            this.label198.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label198.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label198.ForeColor = System.Drawing.Color.Transparent;
            this.label198.Location = new System.Drawing.Point(7, 241);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(166, 25);
            this.label198.TabIndex = 493;
            this.label198.Text = "륨저가";
            this.label198.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdalhigh
            // 
            this.tBxUpdProdalhigh.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdalhigh.Location = new System.Drawing.Point(179, 206);
            this.tBxUpdProdalhigh.MaxLength = 200;
            this.tBxUpdProdalhigh.Name = "tBxUpdProdalhigh";
            this.tBxUpdProdalhigh.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdalhigh.TabIndex = 480;
            // 
            // label193
            // 
            this.label193.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label193.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label193.ForeColor = System.Drawing.Color.Transparent;
            this.label193.Location = new System.Drawing.Point(7, 207);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(166, 25);
            this.label193.TabIndex = 492;
            this.label193.Text = "륨고가";
            this.label193.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdallow
            // 
            this.tBxUpdProdallow.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdallow.Location = new System.Drawing.Point(179, 240);
            this.tBxUpdProdallow.MaxLength = 200;
            this.tBxUpdProdallow.Name = "tBxUpdProdallow";
            this.tBxUpdProdallow.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdallow.TabIndex = 481;
            // 
            // label194
            // 
            this.label194.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label194.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label194.ForeColor = System.Drawing.Color.Transparent;
            this.label194.Location = new System.Drawing.Point(7, 175);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(166, 25);
            this.label194.TabIndex = 491;
            this.label194.Text = "12이하드럼";
            this.label194.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdfe
            // 
            this.tBxUpdProdfe.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdfe.Location = new System.Drawing.Point(179, 274);
            this.tBxUpdProdfe.MaxLength = 200;
            this.tBxUpdProdfe.Name = "tBxUpdProdfe";
            this.tBxUpdProdfe.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdfe.TabIndex = 482;
            // 
            // label192
            // 
            this.label192.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label192.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label192.ForeColor = System.Drawing.Color.Transparent;
            this.label192.Location = new System.Drawing.Point(7, 142);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(166, 25);
            this.label192.TabIndex = 490;
            this.label192.Text = "12파이이하";
            this.label192.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdmagnetfe
            // 
            this.tBxUpdProdmagnetfe.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdmagnetfe.Location = new System.Drawing.Point(179, 307);
            this.tBxUpdProdmagnetfe.MaxLength = 200;
            this.tBxUpdProdmagnetfe.Name = "tBxUpdProdmagnetfe";
            this.tBxUpdProdmagnetfe.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdmagnetfe.TabIndex = 483;
            // 
            // label191
            // 
            this.label191.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label191.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label191.ForeColor = System.Drawing.Color.Transparent;
            this.label191.Location = new System.Drawing.Point(7, 109);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(166, 25);
            this.label191.TabIndex = 489;
            this.label191.Text = "12파이이상";
            this.label191.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxUpdProdcapacity
            // 
            this.tBxUpdProdcapacity.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdcapacity.Location = new System.Drawing.Point(179, 339);
            this.tBxUpdProdcapacity.MaxLength = 200;
            this.tBxUpdProdcapacity.Name = "tBxUpdProdcapacity";
            this.tBxUpdProdcapacity.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdcapacity.TabIndex = 484;
            // 
            // tBxUpdProd12high
            // 
            this.tBxUpdProd12high.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProd12high.Location = new System.Drawing.Point(179, 108);
            this.tBxUpdProd12high.MaxLength = 200;
            this.tBxUpdProd12high.Name = "tBxUpdProd12high";
            this.tBxUpdProd12high.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProd12high.TabIndex = 488;
            // 
            // tBxUpdProdzinc
            // 
            this.tBxUpdProdzinc.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProdzinc.Location = new System.Drawing.Point(179, 372);
            this.tBxUpdProdzinc.MaxLength = 200;
            this.tBxUpdProdzinc.Name = "tBxUpdProdzinc";
            this.tBxUpdProdzinc.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProdzinc.TabIndex = 485;
            // 
            // tBxUpdProd12down
            // 
            this.tBxUpdProd12down.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProd12down.Location = new System.Drawing.Point(179, 141);
            this.tBxUpdProd12down.MaxLength = 200;
            this.tBxUpdProd12down.Name = "tBxUpdProd12down";
            this.tBxUpdProd12down.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProd12down.TabIndex = 487;
            // 
            // tBxUpdProd12drum
            // 
            this.tBxUpdProd12drum.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxUpdProd12drum.Location = new System.Drawing.Point(179, 174);
            this.tBxUpdProd12drum.MaxLength = 200;
            this.tBxUpdProd12drum.Name = "tBxUpdProd12drum";
            this.tBxUpdProd12drum.Size = new System.Drawing.Size(145, 26);
            this.tBxUpdProd12drum.TabIndex = 486;
            // 
            // btnCopyProdHis
            // 
            this.btnCopyProdHis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyProdHis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyProdHis.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyProdHis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyProdHis.Location = new System.Drawing.Point(1192, 19);
            this.btnCopyProdHis.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyProdHis.Name = "btnCopyProdHis";
            this.btnCopyProdHis.Size = new System.Drawing.Size(91, 39);
            this.btnCopyProdHis.TabIndex = 479;
            this.btnCopyProdHis.Text = "복사";
            this.btnCopyProdHis.UseVisualStyleBackColor = false;
            this.btnCopyProdHis.Click += new System.EventHandler(this.btnCopyProdHis_Click);
            // 
            // btnCopyProdStock
            // 
            this.btnCopyProdStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopyProdStock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCopyProdStock.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCopyProdStock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCopyProdStock.Location = new System.Drawing.Point(1192, 498);
            this.btnCopyProdStock.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyProdStock.Name = "btnCopyProdStock";
            this.btnCopyProdStock.Size = new System.Drawing.Size(91, 39);
            this.btnCopyProdStock.TabIndex = 478;
            this.btnCopyProdStock.Text = "복사";
            this.btnCopyProdStock.UseVisualStyleBackColor = false;
            this.btnCopyProdStock.Click += new System.EventHandler(this.btnCopyProdStock_Click);
            // 
            // btnExcelProdStock
            // 
            this.btnExcelProdStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnExcelProdStock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcelProdStock.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExcelProdStock.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnExcelProdStock.Location = new System.Drawing.Point(1299, 498);
            this.btnExcelProdStock.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcelProdStock.Name = "btnExcelProdStock";
            this.btnExcelProdStock.Size = new System.Drawing.Size(124, 39);
            this.btnExcelProdStock.TabIndex = 465;
            this.btnExcelProdStock.Text = "Excel";
            this.btnExcelProdStock.UseVisualStyleBackColor = false;
            this.btnExcelProdStock.Click += new System.EventHandler(this.btnExcelProdStock_Click);
            // 
            // btnExcelProdHis
            // 
            this.btnExcelProdHis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnExcelProdHis.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExcelProdHis.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExcelProdHis.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnExcelProdHis.Location = new System.Drawing.Point(1299, 19);
            this.btnExcelProdHis.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcelProdHis.Name = "btnExcelProdHis";
            this.btnExcelProdHis.Size = new System.Drawing.Size(124, 39);
            this.btnExcelProdHis.TabIndex = 464;
            this.btnExcelProdHis.Text = "Excel";
            this.btnExcelProdHis.UseVisualStyleBackColor = false;
            this.btnExcelProdHis.Click += new System.EventHandler(this.btnExcelProdHis_Click);
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(269, 517);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(121, 13);
            this.label135.TabIndex = 112;
            this.label135.Text = "TB_ProductSum";
            this.label135.Visible = false;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(392, 34);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(115, 13);
            this.label134.TabIndex = 111;
            this.label134.Text = "TB_ProductList";
            this.label134.Visible = false;
            // 
            // btnStockSite
            // 
            this.btnStockSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnStockSite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStockSite.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStockSite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnStockSite.Location = new System.Drawing.Point(252, 19);
            this.btnStockSite.Margin = new System.Windows.Forms.Padding(0);
            this.btnStockSite.Name = "btnStockSite";
            this.btnStockSite.Size = new System.Drawing.Size(124, 39);
            this.btnStockSite.TabIndex = 110;
            this.btnStockSite.Text = "인천";
            this.btnStockSite.UseVisualStyleBackColor = false;
            this.btnStockSite.Click += new System.EventHandler(this.btnStockSite_Click);
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label61.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label61.ForeColor = System.Drawing.Color.Transparent;
            this.label61.Location = new System.Drawing.Point(15, 498);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(223, 39);
            this.label61.TabIndex = 57;
            this.label61.Text = "제품생산재고";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvProdStock2
            // 
            this.dGvProdStock2.AllowUserToAddRows = false;
            this.dGvProdStock2.AllowUserToDeleteRows = false;
            this.dGvProdStock2.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvProdStock2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dGvProdStock2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdStock2.EnableHeadersVisualStyles = false;
            this.dGvProdStock2.Location = new System.Drawing.Point(15, 538);
            this.dGvProdStock2.Name = "dGvProdStock2";
            this.dGvProdStock2.RowHeadersWidth = 4;
            this.dGvProdStock2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdStock2.Size = new System.Drawing.Size(1408, 410);
            this.dGvProdStock2.TabIndex = 56;
            this.dGvProdStock2.Click += new System.EventHandler(this.dGvProdStock2_Click);
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label58.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label58.ForeColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(15, 19);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(223, 39);
            this.label58.TabIndex = 51;
            this.label58.Text = "제품생산내역";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvProdHistory
            // 
            this.dGvProdHistory.AllowUserToAddRows = false;
            this.dGvProdHistory.AllowUserToDeleteRows = false;
            this.dGvProdHistory.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvProdHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dGvProdHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvProdHistory.EnableHeadersVisualStyles = false;
            this.dGvProdHistory.Location = new System.Drawing.Point(15, 59);
            this.dGvProdHistory.Name = "dGvProdHistory";
            this.dGvProdHistory.RowHeadersWidth = 4;
            this.dGvProdHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvProdHistory.Size = new System.Drawing.Size(1408, 410);
            this.dGvProdHistory.TabIndex = 50;
            this.dGvProdHistory.Click += new System.EventHandler(this.dGvProdHistory_Click);


            // 
            // 혼합구성
            // 
            this.혼합구성.Controls.Add(this.btnCancelNoLabel);
            this.혼합구성.Controls.Add(this.btnCancelLabel);
            this.혼합구성.Controls.Add(this.btnCancelMix);
            this.혼합구성.Controls.Add(this.label258);
            this.혼합구성.Controls.Add(this.dGvMixLotCont);
            this.혼합구성.Controls.Add(this.label257);
            this.혼합구성.Controls.Add(this.dGvMixLot);
            this.혼합구성.Controls.Add(this.btnMakeMix);
            this.혼합구성.Controls.Add(this.label251);
            this.혼합구성.Controls.Add(this.label250);
            this.혼합구성.Controls.Add(this.label249);
            this.혼합구성.Controls.Add(this.dGvLabelMix);
            this.혼합구성.Controls.Add(this.dGvNoLabelMix);
            this.혼합구성.Controls.Add(this.label243);
            this.혼합구성.Controls.Add(this.label244);
            this.혼합구성.Controls.Add(this.tBxTotalMix);
            this.혼합구성.Controls.Add(this.textBox3);
            this.혼합구성.Controls.Add(this.label245);
            this.혼합구성.Controls.Add(this.label246);
            this.혼합구성.Controls.Add(this.label247);
            this.혼합구성.Controls.Add(this.btnDeldGvNewMix);
            this.혼합구성.Controls.Add(this.dGvNewMix);
            this.혼합구성.Controls.Add(this.label248);
            this.혼합구성.Controls.Add(this.dGvProdStockM);
            this.혼합구성.Location = new System.Drawing.Point(4, 22);
            this.혼합구성.Name = "혼합구성";
            this.혼합구성.Padding = new System.Windows.Forms.Padding(3);
            this.혼합구성.Size = new System.Drawing.Size(1878, 965);
            this.혼합구성.TabIndex = 30;
            this.혼합구성.Text = "#혼합구성";
            this.혼합구성.UseVisualStyleBackColor = true;

            // 
            // btnCancelNoLabel
            // 
            this.btnCancelNoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancelNoLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelNoLabel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancelNoLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelNoLabel.Location = new System.Drawing.Point(1782, 3);
            this.btnCancelNoLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelNoLabel.Name = "btnCancelNoLabel";
            this.btnCancelNoLabel.Size = new System.Drawing.Size(87, 39);
            this.btnCancelNoLabel.TabIndex = 505;
            this.btnCancelNoLabel.Text = "삭제";
            this.btnCancelNoLabel.UseVisualStyleBackColor = false;
            this.btnCancelNoLabel.Click += new System.EventHandler(this.btnCancelNoLabel_Click);
            // 
            // btnCancelLabel
            // 
            this.btnCancelLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancelLabel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelLabel.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancelLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelLabel.Location = new System.Drawing.Point(1782, 166);
            this.btnCancelLabel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelLabel.Name = "btnCancelLabel";
            this.btnCancelLabel.Size = new System.Drawing.Size(87, 39);
            this.btnCancelLabel.TabIndex = 504;
            this.btnCancelLabel.Text = "삭제";
            this.btnCancelLabel.UseVisualStyleBackColor = false;
            this.btnCancelLabel.Click += new System.EventHandler(this.btnCancelLabel_Click);
            // 
            // btnCancelMix
            // 
            this.btnCancelMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancelMix.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancelMix.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCancelMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelMix.Location = new System.Drawing.Point(972, 464);
            this.btnCancelMix.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancelMix.Name = "btnCancelMix";
            this.btnCancelMix.Size = new System.Drawing.Size(87, 39);
            this.btnCancelMix.TabIndex = 503;
            this.btnCancelMix.Text = "삭제";
            this.btnCancelMix.UseVisualStyleBackColor = false;
            this.btnCancelMix.Click += new System.EventHandler(this.btnCancelMix_Click);
            // 
            // label258
            // 
            this.label258.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label258.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label258.ForeColor = System.Drawing.Color.Transparent;
            this.label258.Location = new System.Drawing.Point(359, 464);
            this.label258.Name = "label258";
            this.label258.Size = new System.Drawing.Size(177, 39);
            this.label258.TabIndex = 502;
            this.label258.Text = "혼합구성내용";
            this.label258.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvMixLotCont
            // 
            this.dGvMixLotCont.AllowUserToAddRows = false;
            this.dGvMixLotCont.AllowUserToDeleteRows = false;
            this.dGvMixLotCont.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvMixLotCont.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dGvMixLotCont.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixLotCont.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMixLotCont.EnableHeadersVisualStyles = false;
            this.dGvMixLotCont.Location = new System.Drawing.Point(359, 504);
            this.dGvMixLotCont.Name = "dGvMixLotCont";
            this.dGvMixLotCont.RowHeadersWidth = 4;
            this.dGvMixLotCont.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixLotCont.Size = new System.Drawing.Size(700, 445);
            this.dGvMixLotCont.TabIndex = 501;
            // 
            // label257
            // 
            this.label257.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label257.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label257.ForeColor = System.Drawing.Color.Transparent;
            this.label257.Location = new System.Drawing.Point(9, 464);
            this.label257.Name = "label257";
            this.label257.Size = new System.Drawing.Size(177, 39);
            this.label257.TabIndex = 500;
            this.label257.Text = "혼합구성로트";
            this.label257.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvMixLot
            // 
            this.dGvMixLot.AllowUserToAddRows = false;
            this.dGvMixLot.AllowUserToDeleteRows = false;
            this.dGvMixLot.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvMixLot.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.dGvMixLot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvMixLot.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvMixLot.EnableHeadersVisualStyles = false;
            this.dGvMixLot.Location = new System.Drawing.Point(10, 504);
            this.dGvMixLot.Name = "dGvMixLot";
            this.dGvMixLot.RowHeadersWidth = 4;
            this.dGvMixLot.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvMixLot.Size = new System.Drawing.Size(343, 445);
            this.dGvMixLot.TabIndex = 499;
            this.dGvMixLot.Click += new System.EventHandler(this.dGvMixLot_Click);

            // 
            // btnMakeMix
            // 
            this.btnMakeMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnMakeMix.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMakeMix.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMakeMix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnMakeMix.Location = new System.Drawing.Point(1782, 910);
            this.btnMakeMix.Margin = new System.Windows.Forms.Padding(0);
            this.btnMakeMix.Name = "btnMakeMix";
            this.btnMakeMix.Size = new System.Drawing.Size(87, 39);
            this.btnMakeMix.TabIndex = 498;
            this.btnMakeMix.Text = "구성";
            this.btnMakeMix.UseVisualStyleBackColor = false;
            this.btnMakeMix.Click += new System.EventHandler(this.btnMakeMix_Click);
            // 
            // label251
            // 
            this.label251.BackColor = System.Drawing.Color.White;
            this.label251.Font = new System.Drawing.Font("굴림", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label251.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label251.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label251.Location = new System.Drawing.Point(552, 277);
            this.label251.Name = "label251";
            this.label251.Size = new System.Drawing.Size(457, 145);
            this.label251.TabIndex = 497;
            this.label251.Text = "개발중....";
            this.label251.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label250
            // 
            this.label250.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label250.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label250.ForeColor = System.Drawing.Color.Transparent;
            this.label250.Location = new System.Drawing.Point(1065, 166);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(219, 39);
            this.label250.TabIndex = 496;
            this.label250.Text = "라벨재고";
            this.label250.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label249
            // 
            this.label249.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(131)))), ((int)(((byte)(180)))));
            this.label249.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label249.ForeColor = System.Drawing.Color.Transparent;
            this.label249.Location = new System.Drawing.Point(1065, 3);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(219, 39);
            this.label249.TabIndex = 495;
            this.label249.Text = "무라벨재고";
            this.label249.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dGvLabelMix
            // 
            this.dGvLabelMix.AllowUserToAddRows = false;
            this.dGvLabelMix.AllowUserToDeleteRows = false;
            this.dGvLabelMix.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvLabelMix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dGvLabelMix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvLabelMix.EnableHeadersVisualStyles = false;
            this.dGvLabelMix.Location = new System.Drawing.Point(1065, 206);
            this.dGvLabelMix.MultiSelect = false;
            this.dGvLabelMix.Name = "dGvLabelMix";
            this.dGvLabelMix.ReadOnly = true;
            this.dGvLabelMix.RowHeadersWidth = 4;
            this.dGvLabelMix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvLabelMix.Size = new System.Drawing.Size(804, 240);
            this.dGvLabelMix.TabIndex = 494;
            this.dGvLabelMix.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGvLabelMix_CellMouseDoubleClick);

            // 
            // dGvNoLabelMix
            // 
            this.dGvNoLabelMix.AllowUserToAddRows = false;
            this.dGvNoLabelMix.AllowUserToDeleteRows = false;
            this.dGvNoLabelMix.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGvNoLabelMix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.dGvNoLabelMix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGvNoLabelMix.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGvNoLabelMix.EnableHeadersVisualStyles = false;
            this.dGvNoLabelMix.Location = new System.Drawing.Point(1065, 43);
            this.dGvNoLabelMix.MultiSelect = false;
            this.dGvNoLabelMix.Name = "dGvNoLabelMix";
            this.dGvNoLabelMix.RowHeadersWidth = 4;
            this.dGvNoLabelMix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGvNoLabelMix.Size = new System.Drawing.Size(804, 120);
            this.dGvNoLabelMix.TabIndex = 493;
            this.dGvNoLabelMix.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGvNoLabelMix_CellMouseDoubleClick);

            // 
            // label243
            // 
            this.label243.AutoSize = true;
            this.label243.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label243.Location = new System.Drawing.Point(1442, 471);
            this.label243.Name = "label243";
            this.label243.Size = new System.Drawing.Size(110, 24);
            this.label243.TabIndex = 492;
            this.label243.Text = "투입합계";
            // 
            // label244
            // 
            this.label244.AutoSize = true;
            this.label244.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label244.Location = new System.Drawing.Point(1251, 471);
            this.label244.Name = "label244";
            this.label244.Size = new System.Drawing.Size(85, 24);
            this.label244.TabIndex = 491;
            this.label244.Text = "재고합";
            this.label244.Visible = false;
            // 
            // tBxTotalMix
            // 
            this.tBxTotalMix.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tBxTotalMix.Location = new System.Drawing.Point(1554, 464);
            this.tBxTotalMix.MaxLength = 200;
            this.tBxTotalMix.Name = "tBxTotalMix";
            this.tBxTotalMix.ReadOnly = true;
        }
        #endregion
        #endregion
    }
}
