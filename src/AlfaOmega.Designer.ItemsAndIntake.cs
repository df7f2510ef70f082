/*
 * Lays out the item tab and the incoming-schedule tab: adds their child controls, sets positions,
 * sizes, fonts and texts, and subscribes click, check, date and text-change events.
 */
using ExcelDataReader;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;
using SD = System.Drawing;
using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
namespace DORDENOR
{
    public partial class AlfaOmega : Form
    {
        /// <summary>
        /// The order of Controls.Add calls sets z-order: controls added earlier are drawn on top
        /// wherever they overlap.
        /// </summary>
        private void InitializeComponentPart2()
        {
            기준정보품목.Controls.Add(label46);
            기준정보품목.Controls.Add(label43);
            기준정보품목.Controls.Add(tBxUnit1);
            기준정보품목.Controls.Add(tBxSpec1);
            기준정보품목.Controls.Add(tBxName1);
            기준정보품목.Controls.Add(btnCatDel);
            기준정보품목.Controls.Add(btnCatUpdate);
            기준정보품목.Controls.Add(btnCatReg);
            기준정보품목.Controls.Add(textMtrlCat);
            기준정보품목.Controls.Add(dGvMrtlCat);
            기준정보품목.Controls.Add(dGvMtrlProduct);
            기준정보품목.Location = new System.Drawing.Point(4, 22);
            기준정보품목.Name = "기준정보품목";
            기준정보품목.Padding = new System.Windows.Forms.Padding(3);
            기준정보품목.Size = new System.Drawing.Size(1878, 965);
            기준정보품목.TabIndex = 12;
            기준정보품목.Text = "품목";
            기준정보품목.UseVisualStyleBackColor = true;
            // cBxNonUse2
            cBxNonUse2.AutoSize = true;
            cBxNonUse2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            cBxNonUse2.Location = new System.Drawing.Point(836, 12);
            cBxNonUse2.Name = "cBxNonUse2";
            cBxNonUse2.Size = new System.Drawing.Size(115, 31);
            cBxNonUse2.TabIndex = 472;
            cBxNonUse2.Text = "비거래";
            cBxNonUse2.UseVisualStyleBackColor = true;
            cBxNonUse2.CheckedChanged += new System.EventHandler(cBxNonUse2_CheckedChanged);
            // cBxUse2
            cBxUse2.AutoSize = true;
            cBxUse2.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            cBxUse2.Location = new System.Drawing.Point(734, 12);
            cBxUse2.Name = "cBxUse2";
            cBxUse2.Size = new System.Drawing.Size(87, 31);
            cBxUse2.TabIndex = 471;
            cBxUse2.Text = "거래";
            cBxUse2.UseVisualStyleBackColor = true;
            cBxUse2.CheckedChanged += new System.EventHandler(cBxUse2_CheckedChanged);
            // btnNonUse2
            btnNonUse2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnNonUse2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnNonUse2.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnNonUse2.ForeColor = System.Drawing.SystemColors.WindowText;
            btnNonUse2.Location = new System.Drawing.Point(1231, 895);
            btnNonUse2.Margin = new System.Windows.Forms.Padding(0);
            btnNonUse2.Name = "btnNonUse2";
            btnNonUse2.Size = new System.Drawing.Size(243, 50);
            btnNonUse2.TabIndex = 470;
            btnNonUse2.Text = "비거래";
            btnNonUse2.UseVisualStyleBackColor = false;
            btnNonUse2.Click += new System.EventHandler(btnNonUse2_Click);
            // btnUse2
            btnUse2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnUse2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnUse2.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnUse2.ForeColor = System.Drawing.SystemColors.WindowText;
            btnUse2.Location = new System.Drawing.Point(1519, 895);
            btnUse2.Margin = new System.Windows.Forms.Padding(0);
            btnUse2.Name = "btnUse2";
            btnUse2.Size = new System.Drawing.Size(238, 50);
            btnUse2.TabIndex = 469;
            btnUse2.Text = "거래";
            btnUse2.UseVisualStyleBackColor = false;
            btnUse2.Click += new System.EventHandler(btnUse2_Click);
            // btnUsage10
            btnUsage10.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnUsage10.Location = new System.Drawing.Point(240, 11);
            btnUsage10.Name = "btnUsage10";
            btnUsage10.Size = new System.Drawing.Size(126, 32);
            btnUsage10.TabIndex = 458;
            btnUsage10.Text = "사용법";
            btnUsage10.UseVisualStyleBackColor = true;
            btnUsage10.Click += new System.EventHandler(btnUsage10_Click);
            // label92
            label92.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label92.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label92.ForeColor = System.Drawing.SystemColors.WindowText;
            label92.Location = new System.Drawing.Point(1111, 829);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(115, 50);
            label92.TabIndex = 457;
            label92.Text = "발번";
            label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxLabelHeader
            tBxLabelHeader.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxLabelHeader.Location = new System.Drawing.Point(1231, 829);
            tBxLabelHeader.MaxLength = 3;
            tBxLabelHeader.Name = "tBxLabelHeader";
            tBxLabelHeader.Size = new System.Drawing.Size(243, 50);
            tBxLabelHeader.TabIndex = 456;
            // label91
            label91.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label91.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label91.ForeColor = System.Drawing.SystemColors.WindowText;
            label91.Location = new System.Drawing.Point(1379, 43);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(366, 50);
            label91.TabIndex = 455;
            label91.Text = "분류명";
            label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label4
            label4.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label4.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label4.ForeColor = System.Drawing.SystemColors.WindowText;
            label4.Location = new System.Drawing.Point(13, 13);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(141, 29);
            label4.TabIndex = 454;
            label4.Text = "품목정보";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label50
            label50.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label50.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label50.ForeColor = System.Drawing.SystemColors.WindowText;
            label50.Location = new System.Drawing.Point(1111, 764);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(115, 50);
            label50.TabIndex = 453;
            label50.Text = "단가";
            label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxPrice1
            tBxPrice1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxPrice1.Location = new System.Drawing.Point(1231, 764);
            tBxPrice1.MaxLength = 200;
            tBxPrice1.Name = "tBxPrice1";
            tBxPrice1.Size = new System.Drawing.Size(243, 50);
            tBxPrice1.TabIndex = 452;
            // label49
            label49.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label49.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label49.ForeColor = System.Drawing.SystemColors.WindowText;
            label49.Location = new System.Drawing.Point(1111, 447);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(115, 50);
            label49.TabIndex = 451;
            label49.Text = "*"+"분류";
            label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnInit100
            btnInit100.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnInit100.Location = new System.Drawing.Point(967, 11);
            btnInit100.Name = "btnInit100";
            btnInit100.Size = new System.Drawing.Size(126, 32);
            btnInit100.TabIndex = 450;
            btnInit100.Text = "조회";
            btnInit100.UseVisualStyleBackColor = true;
            btnInit100.Click += new System.EventHandler(btnInit100_Click);
            // tBxCat1
            tBxCat1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxCat1.Location = new System.Drawing.Point(1231, 447);
            tBxCat1.MaxLength = 200;
            tBxCat1.Name = "tBxCat1";
            tBxCat1.ReadOnly = true;
            tBxCat1.Size = new System.Drawing.Size(537, 50);
            tBxCat1.TabIndex = 123;
            // gBxGubun1
            gBxGubun1.Controls.Add(radioButton6);
            gBxGubun1.Controls.Add(radioButton4);
            gBxGubun1.Controls.Add(radioButton5);
            gBxGubun1.Location = new System.Drawing.Point(1231, 502);
            gBxGubun1.Name = "gBxGubun1";
            gBxGubun1.Size = new System.Drawing.Size(537, 62);
            gBxGubun1.TabIndex = 120;
            gBxGubun1.TabStop = false;
            // radioButton6
            radioButton6.AutoSize = true;
            radioButton6.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton6.Location = new System.Drawing.Point(27, 14);
            radioButton6.Name = "radioButton6";
            radioButton6.Size = new System.Drawing.Size(141, 39);
            radioButton6.TabIndex = 2;
            radioButton6.Text = "원자재";
            radioButton6.UseVisualStyleBackColor = true;
            // radioButton4
            radioButton4.AutoSize = true;
            radioButton4.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton4.Location = new System.Drawing.Point(200, 14);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(141, 39);
            radioButton4.TabIndex = 1;
            radioButton4.Text = "반제품";
            radioButton4.UseVisualStyleBackColor = true;
            // radioButton5
            radioButton5.AutoSize = true;
            radioButton5.Checked = true;
            radioButton5.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton5.Location = new System.Drawing.Point(372, 14);
            radioButton5.Name = "radioButton5";
            radioButton5.Size = new System.Drawing.Size(141, 39);
            radioButton5.TabIndex = 0;
            radioButton5.TabStop = true;
            radioButton5.Text = "완제품";
            radioButton5.UseVisualStyleBackColor = true;
            // btnDelProd1
            btnDelProd1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnDelProd1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnDelProd1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnDelProd1.ForeColor = System.Drawing.SystemColors.WindowText;
            btnDelProd1.Location = new System.Drawing.Point(1519, 703);
            btnDelProd1.Margin = new System.Windows.Forms.Padding(0);
            btnDelProd1.Name = "btnDelProd1";
            btnDelProd1.Size = new System.Drawing.Size(239, 50);
            btnDelProd1.TabIndex = 119;
            btnDelProd1.Text = "삭제";
            btnDelProd1.UseVisualStyleBackColor = false;
            btnDelProd1.Click += new System.EventHandler(btnDelProd1_Click);
            // btnUpdProd1
            btnUpdProd1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnUpdProd1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnUpdProd1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnUpdProd1.ForeColor = System.Drawing.SystemColors.WindowText;
            btnUpdProd1.Location = new System.Drawing.Point(1519, 764);
            btnUpdProd1.Margin = new System.Windows.Forms.Padding(0);
            btnUpdProd1.Name = "btnUpdProd1";
            btnUpdProd1.Size = new System.Drawing.Size(239, 50);
            btnUpdProd1.TabIndex = 118;
            btnUpdProd1.Text = "수정";
            btnUpdProd1.UseVisualStyleBackColor = false;
            btnUpdProd1.Click += new System.EventHandler(btnUpdProd1_Click);
            // btnRegProd1
            btnRegProd1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnRegProd1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnRegProd1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnRegProd1.ForeColor = System.Drawing.SystemColors.WindowText;
            btnRegProd1.Location = new System.Drawing.Point(1519, 829);
            btnRegProd1.Margin = new System.Windows.Forms.Padding(0);
            btnRegProd1.Name = "btnRegProd1";
            btnRegProd1.Size = new System.Drawing.Size(239, 50);
            btnRegProd1.TabIndex = 117;
            btnRegProd1.Text = "등록";
            btnRegProd1.UseVisualStyleBackColor = false;
            btnRegProd1.Click += new System.EventHandler(btnRegProd1_Click);
            // label48
            label48.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label48.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label48.ForeColor = System.Drawing.SystemColors.WindowText;
            label48.Location = new System.Drawing.Point(1111, 511);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(115, 50);
            label48.TabIndex = 116;
            label48.Text = "*구분";
            label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label47
            label47.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label47.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label47.ForeColor = System.Drawing.SystemColors.WindowText;
            label47.Location = new System.Drawing.Point(1111, 703);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(115, 50);
            label47.TabIndex = 115;
            label47.Text = "단위";
            label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label46
            label46.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label46.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label46.ForeColor = System.Drawing.SystemColors.WindowText;
            label46.Location = new System.Drawing.Point(1111, 639);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(115, 50);
            label46.TabIndex = 114;
            label46.Text = "스펙";
            label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label43
            label43.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label43.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label43.ForeColor = System.Drawing.SystemColors.WindowText;
            label43.Location = new System.Drawing.Point(1111, 575);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(115, 50);
            label43.TabIndex = 113;
            label43.Text = "*품명";
            label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxUnit1
            tBxUnit1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxUnit1.Location = new System.Drawing.Point(1231, 703);
            tBxUnit1.MaxLength = 200;
            tBxUnit1.Name = "tBxUnit1";
            tBxUnit1.Size = new System.Drawing.Size(243, 50);
            tBxUnit1.TabIndex = 111;
            tBxUnit1.Text = "Kg";
            // tBxSpec1
            tBxSpec1.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxSpec1.Location = new System.Drawing.Point(1231, 639);
            tBxSpec1.MaxLength = 200;
            tBxSpec1.Name = "tBxSpec1";
            tBxSpec1.Size = new System.Drawing.Size(537, 50);
            tBxSpec1.TabIndex = 110;
            // tBxName1
            tBxName1.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxName1.Location = new System.Drawing.Point(1231, 583);
            tBxName1.MaxLength = 200;
            tBxName1.Name = "tBxName1";
            tBxName1.Size = new System.Drawing.Size(640, 35);
            tBxName1.TabIndex = 109;
            // btnCatDel
            btnCatDel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnCatDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCatDel.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnCatDel.ForeColor = System.Drawing.SystemColors.WindowText;
            btnCatDel.Location = new System.Drawing.Point(1377, 348);
            btnCatDel.Margin = new System.Windows.Forms.Padding(0);
            btnCatDel.Name = "btnCatDel";
            btnCatDel.Size = new System.Drawing.Size(368, 50);
            btnCatDel.TabIndex = 108;
            btnCatDel.Text = "삭제";
            btnCatDel.UseVisualStyleBackColor = false;
            btnCatDel.Click += new System.EventHandler(btnCatDel_Click);
            // btnCatUpdate
            btnCatUpdate.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnCatUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCatUpdate.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnCatUpdate.ForeColor = System.Drawing.SystemColors.WindowText;
            btnCatUpdate.Location = new System.Drawing.Point(1377, 269);
            btnCatUpdate.Margin = new System.Windows.Forms.Padding(0);
            btnCatUpdate.Name = "btnCatUpdate";
            btnCatUpdate.Size = new System.Drawing.Size(368, 50);
            btnCatUpdate.TabIndex = 107;
            btnCatUpdate.Text = "수정";
            btnCatUpdate.UseVisualStyleBackColor = false;
            btnCatUpdate.Click += new System.EventHandler(btnCatUpdate_Click);
            // btnCatReg
            btnCatReg.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnCatReg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCatReg.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnCatReg.ForeColor = System.Drawing.SystemColors.WindowText;
            btnCatReg.Location = new System.Drawing.Point(1377, 190);
            btnCatReg.Margin = new System.Windows.Forms.Padding(0);
            btnCatReg.Name = "btnCatReg";
            btnCatReg.Size = new System.Drawing.Size(368, 50);
            btnCatReg.TabIndex = 106;
            btnCatReg.Text = "등록";
            btnCatReg.UseVisualStyleBackColor = false;
            btnCatReg.Click += new System.EventHandler(btnCatReg_Click);
            // textMtrlCat
            textMtrlCat.Font = new System.Drawing.Font("굴림", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            textMtrlCat.Location = new System.Drawing.Point(1377, 96);
            textMtrlCat.MaxLength = 200;
            textMtrlCat.Name = "textMtrlCat";
            textMtrlCat.Size = new System.Drawing.Size(368, 50);
            textMtrlCat.TabIndex = 105;
            // dGvMrtlCat
            dGvMrtlCat.AllowUserToAddRows = false;
            dGvMrtlCat.AllowUserToDeleteRows = false;
            dGvMrtlCat.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dGvMrtlCat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGvMrtlCat.Location = new System.Drawing.Point(1112, 43);
            dGvMrtlCat.Name = "dGvMrtlCat";
            dGvMrtlCat.RowHeadersWidth = 4;
            dGvMrtlCat.RowTemplate.Height = 23;
            dGvMrtlCat.Size = new System.Drawing.Size(238, 355);
            dGvMrtlCat.TabIndex = 90;
            dGvMrtlCat.Click += new System.EventHandler(dGvMrtlCat_Click);
            // dGvMtrlProduct
            dGvMtrlProduct.AllowUserToAddRows = false;
            dGvMtrlProduct.AllowUserToDeleteRows = false;
            dGvMtrlProduct.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dGvMtrlProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGvMtrlProduct.Location = new System.Drawing.Point(13, 43);
            dGvMtrlProduct.Name = "dGvMtrlProduct";
            dGvMtrlProduct.RowHeadersWidth = 4;
            dGvMtrlProduct.RowTemplate.Height = 23;
            dGvMtrlProduct.Size = new System.Drawing.Size(1080, 898);
            dGvMtrlProduct.TabIndex = 88;
            dGvMtrlProduct.Click += new System.EventHandler(dGvMtrlProduct_Click);
            // 입고예정
            입고예정.Controls.Add(label240);
            입고예정.Controls.Add(label178);
            입고예정.Controls.Add(btnInvItem);
            입고예정.Controls.Add(btnInvSup);
            입고예정.Controls.Add(label235);
            입고예정.Controls.Add(cBxInvoiceItem);
            입고예정.Controls.Add(cBxInvoiceSup);
            입고예정.Controls.Add(btnCopyInvoiceWeight);
            입고예정.Controls.Add(btnExcelInvoiceWeight);
            입고예정.Controls.Add(label217);
            입고예정.Controls.Add(label216);
            입고예정.Controls.Add(dGvInvoiceWeight);
            입고예정.Controls.Add(tBxExchange);
            입고예정.Controls.Add(label214);
            입고예정.Controls.Add(btnInvoiceSearch);
            입고예정.Controls.Add(btnInvoiceTotal);
            입고예정.Controls.Add(dateTimePicker1);
            입고예정.Controls.Add(tBxPallete);
            입고예정.Controls.Add(label213);
            입고예정.Controls.Add(tBxNet);
            입고예정.Controls.Add(tBxGross);
            입고예정.Controls.Add(label212);
            입고예정.Controls.Add(label211);
            입고예정.Controls.Add(btnCopyInvoiceInfo);
            입고예정.Controls.Add(label186);
            입고예정.Controls.Add(label185);
            입고예정.Controls.Add(cBxHours);
            입고예정.Controls.Add(btnDelInvoice);
            입고예정.Controls.Add(btnUpdInvoice);
            입고예정.Controls.Add(btnRegInvoice);
            입고예정.Controls.Add(label184);
            입고예정.Controls.Add(tBxInvoiceAvg);
            입고예정.Controls.Add(label183);
            입고예정.Controls.Add(tBxInvoiceKrw);
            입고예정.Controls.Add(label182);
            입고예정.Controls.Add(panel3);
            입고예정.Controls.Add(tBxInvoiceUsd);
            입고예정.Controls.Add(tBxInvoiceNet);
            입고예정.Controls.Add(label181);
            입고예정.Controls.Add(tBxInvoiceGross);
            입고예정.Controls.Add(label180);
            입고예정.Controls.Add(tBxInvoicePlt);
            입고예정.Controls.Add(label179);
            입고예정.Controls.Add(tBxInvoiceCont);
            입고예정.Controls.Add(label177);
            입고예정.Controls.Add(tBxInvoicenum);
            입고예정.Controls.Add(label176);
            입고예정.Controls.Add(tBxInvoiceItem);
            입고예정.Controls.Add(tBxInvoiceSup);
            입고예정.Controls.Add(dTpInvoice);
            입고예정.Controls.Add(label44);
            입고예정.Controls.Add(btnInvoiceItem);
            입고예정.Controls.Add(btnInvoiceSup);
            입고예정.Controls.Add(btnExcelInvoiceInfo);
            입고예정.Controls.Add(btnSchSite);
            입고예정.Controls.Add(label16);
            입고예정.Controls.Add(dGvInvoice);
            입고예정.Location = new System.Drawing.Point(4, 22);
            입고예정.Name = "입고예정";
            입고예정.Size = new System.Drawing.Size(1878, 965);
            입고예정.TabIndex = 4;
            입고예정.Text = "#입고예정";
            입고예정.UseVisualStyleBackColor = true;
            // label240
            label240.BackColor = System.Drawing.Color.White;
            label240.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label240.ForeColor = System.Drawing.SystemColors.WindowText;
            label240.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label240.Location = new System.Drawing.Point(1332, 744);
            label240.Name = "label240";
            label240.Size = new System.Drawing.Size(509, 63);
            label240.TabIndex = 503;
            label240.Text = "* 원화가 입력되어 있으면 환율xUSD 계산안함\r\n환율,USD가 있으면 원화는 자동 계산됨";
            label240.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label178
            label178.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label178.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label178.ForeColor = System.Drawing.SystemColors.WindowText;
            label178.Location = new System.Drawing.Point(894, 19);
            label178.Name = "label178";
            label178.Size = new System.Drawing.Size(65, 34);
            label178.TabIndex = 502;
            label178.Text = "품목";
            label178.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnInvItem
            btnInvItem.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnInvItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnInvItem.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnInvItem.ForeColor = System.Drawing.SystemColors.WindowText;
            btnInvItem.Location = new System.Drawing.Point(1259, 19);
            btnInvItem.Margin = new System.Windows.Forms.Padding(0);
            btnInvItem.Name = "btnInvItem";
            btnInvItem.Size = new System.Drawing.Size(63, 34);
            btnInvItem.TabIndex = 501;
            btnInvItem.Text = "검색";
            btnInvItem.UseVisualStyleBackColor = false;
            btnInvItem.Click += new System.EventHandler(btnInvItem_Click);
            // btnInvSup
            btnInvSup.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnInvSup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnInvSup.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnInvSup.ForeColor = System.Drawing.SystemColors.WindowText;
            btnInvSup.Location = new System.Drawing.Point(821, 19);
            btnInvSup.Margin = new System.Windows.Forms.Padding(0);
            btnInvSup.Name = "btnInvSup";
            btnInvSup.Size = new System.Drawing.Size(63, 34);
            btnInvSup.TabIndex = 500;
            btnInvSup.Text = "검색";
            btnInvSup.UseVisualStyleBackColor = false;
            btnInvSup.Click += new System.EventHandler(btnInvSup_Click);
            // label235
            label235.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label235.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label235.ForeColor = System.Drawing.SystemColors.WindowText;
            label235.Location = new System.Drawing.Point(453, 19);
            label235.Name = "label235";
            label235.Size = new System.Drawing.Size(65, 34);
            label235.TabIndex = 499;
            label235.Text = "업체";
            label235.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxInvoiceItem
            cBxInvoiceItem.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            cBxInvoiceItem.FormattingEnabled = true;
            cBxInvoiceItem.Location = new System.Drawing.Point(961, 19);
            cBxInvoiceItem.Name = "cBxInvoiceItem";
            cBxInvoiceItem.Size = new System.Drawing.Size(294, 35);
            cBxInvoiceItem.TabIndex = 498;
            // cBxInvoiceSup
            cBxInvoiceSup.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            cBxInvoiceSup.FormattingEnabled = true;
            cBxInvoiceSup.Location = new System.Drawing.Point(522, 19);
            cBxInvoiceSup.Name = "cBxInvoiceSup";
            cBxInvoiceSup.Size = new System.Drawing.Size(294, 35);
            cBxInvoiceSup.TabIndex = 497;
            // btnCopyInvoiceWeight
            btnCopyInvoiceWeight.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnCopyInvoiceWeight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCopyInvoiceWeight.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnCopyInvoiceWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            btnCopyInvoiceWeight.Location = new System.Drawing.Point(1279, 927);
            btnCopyInvoiceWeight.Margin = new System.Windows.Forms.Padding(0);
            btnCopyInvoiceWeight.Name = "btnCopyInvoiceWeight";
            btnCopyInvoiceWeight.Size = new System.Drawing.Size(43, 21);
            btnCopyInvoiceWeight.TabIndex = 496;
            btnCopyInvoiceWeight.Text = "복사";
            btnCopyInvoiceWeight.UseVisualStyleBackColor = false;
            btnCopyInvoiceWeight.Click += new System.EventHandler(btnCopyInvoiceWeight_Click);
            // btnExcelInvoiceWeight
            btnExcelInvoiceWeight.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnExcelInvoiceWeight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnExcelInvoiceWeight.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnExcelInvoiceWeight.ForeColor = System.Drawing.SystemColors.WindowText;
            btnExcelInvoiceWeight.Location = new System.Drawing.Point(1256, 491);
            btnExcelInvoiceWeight.Margin = new System.Windows.Forms.Padding(0);
            btnExcelInvoiceWeight.Name = "btnExcelInvoiceWeight";
            btnExcelInvoiceWeight.Size = new System.Drawing.Size(66, 34);
            btnExcelInvoiceWeight.TabIndex = 495;
            btnExcelInvoiceWeight.Text = "엑셀";
            btnExcelInvoiceWeight.UseVisualStyleBackColor = false;
            btnExcelInvoiceWeight.Visible = false;
            btnExcelInvoiceWeight.Click += new System.EventHandler(btnExcelInvoiceWeight_Click);
            // label217
            label217.BackColor = System.Drawing.Color.White;
            label217.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label217.ForeColor = System.Drawing.SystemColors.WindowText;
            label217.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label217.Location = new System.Drawing.Point(165, 487);
            label217.Name = "label217";
            label217.Size = new System.Drawing.Size(714, 38);
            label217.TabIndex = 494;
            label217.Text = "* 입고 예정 목록을 클릭하면 실제 계근 내역을 확인할 수 있습니다.";
            label217.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label216
            label216.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            label216.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label216.ForeColor = System.Drawing.Color.Transparent;
            label216.Location = new System.Drawing.Point(22, 491);
            label216.Name = "label216";
            label216.Size = new System.Drawing.Size(111, 34);
            label216.TabIndex = 493;
            label216.Text = "계근 내역";
            label216.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // dGvInvoiceWeight
            dGvInvoiceWeight.AllowUserToAddRows = false;
            dGvInvoiceWeight.AllowUserToDeleteRows = false;
            dGvInvoiceWeight.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dGvInvoiceWeight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGvInvoiceWeight.Location = new System.Drawing.Point(22, 526);
            dGvInvoiceWeight.Name = "dGvInvoiceWeight";
            dGvInvoiceWeight.RowHeadersWidth = 4;
            dGvInvoiceWeight.Size = new System.Drawing.Size(1301, 422);
            dGvInvoiceWeight.TabIndex = 492;
            // tBxExchange
            tBxExchange.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxExchange.Location = new System.Drawing.Point(1462, 598);
            tBxExchange.MaxLength = 200;
            tBxExchange.Name = "tBxExchange";
            tBxExchange.Size = new System.Drawing.Size(189, 39);
            tBxExchange.TabIndex = 491;
            // label214
            label214.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            label214.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label214.ForeColor = System.Drawing.SystemColors.WindowText;
            label214.Location = new System.Drawing.Point(1332, 599);
            label214.Name = "label214";
            label214.Size = new System.Drawing.Size(127, 38);
            label214.TabIndex = 490;
            label214.Text = "환율";
            label214.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnInvoiceSearch
            btnInvoiceSearch.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnInvoiceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnInvoiceSearch.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnInvoiceSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            btnInvoiceSearch.Location = new System.Drawing.Point(301, 19);
            btnInvoiceSearch.Margin = new System.Windows.Forms.Padding(0);
            btnInvoiceSearch.Name = "btnInvoiceSearch";
            btnInvoiceSearch.Size = new System.Drawing.Size(62, 34);
            btnInvoiceSearch.TabIndex = 489;
            btnInvoiceSearch.Text = "검색";
            btnInvoiceSearch.UseVisualStyleBackColor = false;
            btnInvoiceSearch.Click += new System.EventHandler(btnInvoiceSearch_Click);
            // btnInvoiceTotal
            btnInvoiceTotal.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnInvoiceTotal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnInvoiceTotal.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnInvoiceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            btnInvoiceTotal.Location = new System.Drawing.Point(372, 19);
            btnInvoiceTotal.Margin = new System.Windows.Forms.Padding(0);
            btnInvoiceTotal.Name = "btnInvoiceTotal";
            btnInvoiceTotal.Size = new System.Drawing.Size(65, 34);
            btnInvoiceTotal.TabIndex = 488;
            btnInvoiceTotal.Text = "전체";
            btnInvoiceTotal.UseVisualStyleBackColor = false;
            btnInvoiceTotal.Click += new System.EventHandler(btnInvoiceTotal_Click);
            // dateTimePicker1
            dateTimePicker1.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dateTimePicker1.Location = new System.Drawing.Point(137, 21);
            dateTimePicker1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new System.Drawing.Size(157, 31);
            dateTimePicker1.TabIndex = 487;
            dateTimePicker1.ValueChanged += new System.EventHandler(dateTimePicker1_ValueChanged);
            // tBxPallete
            tBxPallete.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxPallete.Location = new System.Drawing.Point(1787, 630);
            tBxPallete.MaxLength = 200;
            tBxPallete.Name = "tBxPallete";
            tBxPallete.ReadOnly = true;
            tBxPallete.Size = new System.Drawing.Size(66, 35);
            tBxPallete.TabIndex = 486;
            tBxPallete.Visible = false;
            // label213
            label213.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label213.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label213.ForeColor = System.Drawing.SystemColors.WindowText;
            label213.Location = new System.Drawing.Point(1786, 593);
            label213.Name = "label213";
            label213.Size = new System.Drawing.Size(66, 34);
            label213.TabIndex = 485;
            label213.Text = "Pallete";
            label213.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label213.Visible = false;
            // tBxNet
            tBxNet.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxNet.Location = new System.Drawing.Point(1787, 555);
            tBxNet.MaxLength = 200;
            tBxNet.Name = "tBxNet";
            tBxNet.ReadOnly = true;
            tBxNet.Size = new System.Drawing.Size(66, 35);
            tBxNet.TabIndex = 484;
            tBxNet.Visible = false;
            // tBxGross
            tBxGross.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxGross.Location = new System.Drawing.Point(1787, 480);
            tBxGross.MaxLength = 200;
            tBxGross.Name = "tBxGross";
            tBxGross.ReadOnly = true;
            tBxGross.Size = new System.Drawing.Size(66, 35);
            tBxGross.TabIndex = 483;
            tBxGross.Visible = false;
            // label212
            label212.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label212.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label212.ForeColor = System.Drawing.SystemColors.WindowText;
            label212.Location = new System.Drawing.Point(1787, 518);
            label212.Name = "label212";
            label212.Size = new System.Drawing.Size(66, 34);
            label212.TabIndex = 482;
            label212.Text = "Net";
            label212.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label212.Visible = false;
            // label211
            label211.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label211.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label211.ForeColor = System.Drawing.SystemColors.WindowText;
            label211.Location = new System.Drawing.Point(1787, 443);
            label211.Name = "label211";
            label211.Size = new System.Drawing.Size(66, 34);
            label211.TabIndex = 481;
            label211.Text = "Gross";
            label211.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label211.Visible = false;
            // btnCopyInvoiceInfo
            btnCopyInvoiceInfo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnCopyInvoiceInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCopyInvoiceInfo.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnCopyInvoiceInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            btnCopyInvoiceInfo.Location = new System.Drawing.Point(1279, 457);
            btnCopyInvoiceInfo.Margin = new System.Windows.Forms.Padding(0);
            btnCopyInvoiceInfo.Name = "btnCopyInvoiceInfo";
            btnCopyInvoiceInfo.Size = new System.Drawing.Size(43, 20);
            btnCopyInvoiceInfo.TabIndex = 480;
            btnCopyInvoiceInfo.Text = "복사";
            btnCopyInvoiceInfo.UseVisualStyleBackColor = false;
            btnCopyInvoiceInfo.Click += new System.EventHandler(btnCopyInvoiceInfo_Click);
            // label186
            label186.BackColor = System.Drawing.Color.FromArgb(69, 131, 180);
            label186.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label186.ForeColor = System.Drawing.Color.Transparent;
            label186.Location = new System.Drawing.Point(1331, 20);
            label186.Name = "label186";
            label186.Size = new System.Drawing.Size(127, 34);
            label186.TabIndex = 140;
            label186.Text = "입고 정보";
            label186.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // label185
            label185.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label185.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label185.ForeColor = System.Drawing.SystemColors.WindowText;
            label185.Location = new System.Drawing.Point(1332, 116);
            label185.Name = "label185";
            label185.Size = new System.Drawing.Size(126, 39);
            label185.TabIndex = 139;
            label185.Text = "예정시간";
            label185.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // cBxHours
            cBxHours.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            cBxHours.FormattingEnabled = true;
            cBxHours.Location = new System.Drawing.Point(1461, 119);
            cBxHours.Name = "cBxHours";
            cBxHours.Size = new System.Drawing.Size(121, 35);
            cBxHours.TabIndex = 138;
            // btnDelInvoice
            btnDelInvoice.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnDelInvoice.Location = new System.Drawing.Point(1624, 855);
            btnDelInvoice.Name = "btnDelInvoice";
            btnDelInvoice.Size = new System.Drawing.Size(122, 93);
            btnDelInvoice.TabIndex = 137;
            btnDelInvoice.Text = "삭제";
            btnDelInvoice.UseVisualStyleBackColor = true;
            btnDelInvoice.Click += new System.EventHandler(btnDelInvoice_Click);
            // btnUpdInvoice
            btnUpdInvoice.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnUpdInvoice.Location = new System.Drawing.Point(1480, 855);
            btnUpdInvoice.Name = "btnUpdInvoice";
            btnUpdInvoice.Size = new System.Drawing.Size(122, 93);
            btnUpdInvoice.TabIndex = 136;
            btnUpdInvoice.Text = "수정";
            btnUpdInvoice.UseVisualStyleBackColor = true;
            btnUpdInvoice.Click += new System.EventHandler(btnUpdInvoice_Click);
            // btnRegInvoice
            btnRegInvoice.Font = new System.Drawing.Font("굴림", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnRegInvoice.Location = new System.Drawing.Point(1336, 855);
            btnRegInvoice.Name = "btnRegInvoice";
            btnRegInvoice.Size = new System.Drawing.Size(122, 93);
            btnRegInvoice.TabIndex = 62;
            btnRegInvoice.Text = "등록";
            btnRegInvoice.UseVisualStyleBackColor = true;
            btnRegInvoice.Click += new System.EventHandler(btnRegInvoice_Click);
            // label184
            label184.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label184.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label184.ForeColor = System.Drawing.SystemColors.WindowText;
            label184.Location = new System.Drawing.Point(1331, 811);
            label184.Name = "label184";
            label184.Size = new System.Drawing.Size(127, 38);
            label184.TabIndex = 134;
            label184.Text = "Avg Diff";
            label184.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label184.Visible = false;
            // tBxInvoiceAvg
            tBxInvoiceAvg.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceAvg.Location = new System.Drawing.Point(1461, 810);
            tBxInvoiceAvg.MaxLength = 200;
            tBxInvoiceAvg.Name = "tBxInvoiceAvg";
            tBxInvoiceAvg.ReadOnly = true;
            tBxInvoiceAvg.Size = new System.Drawing.Size(261, 39);
            tBxInvoiceAvg.TabIndex = 135;
            tBxInvoiceAvg.Visible = false;
            // label183
            label183.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label183.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label183.ForeColor = System.Drawing.SystemColors.WindowText;
            label183.Location = new System.Drawing.Point(1331, 700);
            label183.Name = "label183";
            label183.Size = new System.Drawing.Size(127, 38);
            label183.TabIndex = 132;
            label183.Text = "* KRW";
            label183.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoiceKrw
            tBxInvoiceKrw.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceKrw.Location = new System.Drawing.Point(1461, 699);
            tBxInvoiceKrw.MaxLength = 200;
            tBxInvoiceKrw.Name = "tBxInvoiceKrw";
            tBxInvoiceKrw.Size = new System.Drawing.Size(261, 39);
            tBxInvoiceKrw.TabIndex = 133;
            // label182
            label182.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            label182.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label182.ForeColor = System.Drawing.SystemColors.WindowText;
            label182.Location = new System.Drawing.Point(1331, 645);
            label182.Name = "label182";
            label182.Size = new System.Drawing.Size(127, 38);
            label182.TabIndex = 129;
            label182.Text = "USD";
            label182.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // panel3
            panel3.Controls.Add(groupBox1);
            panel3.Controls.Add(btnPaintChart);
            panel3.Controls.Add(dTPStart1);
            panel3.Controls.Add(dTPEnd1);
            panel3.Controls.Add(label35);
            panel3.Location = new System.Drawing.Point(868, 299);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(429, 143);
            panel3.TabIndex = 131;
            panel3.Visible = false;
            // groupBox1
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Location = new System.Drawing.Point(33, 24);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(270, 51);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // radioButton3
            radioButton3.AutoSize = true;
            radioButton3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton3.Location = new System.Drawing.Point(165, 19);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(59, 20);
            radioButton3.TabIndex = 2;
            radioButton3.Text = "월별";
            radioButton3.UseVisualStyleBackColor = true;
            // radioButton2
            radioButton2.AutoSize = true;
            radioButton2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton2.Location = new System.Drawing.Point(88, 19);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(59, 20);
            radioButton2.TabIndex = 1;
            radioButton2.Text = "주별";
            radioButton2.UseVisualStyleBackColor = true;
            // radioButton1
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            radioButton1.Location = new System.Drawing.Point(11, 19);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(59, 20);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "일별";
            radioButton1.UseVisualStyleBackColor = true;
            // btnPaintChart
            btnPaintChart.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            btnPaintChart.Location = new System.Drawing.Point(321, 29);
            btnPaintChart.Name = "btnPaintChart";
            btnPaintChart.Size = new System.Drawing.Size(87, 93);
            btnPaintChart.TabIndex = 2;
            btnPaintChart.Text = "조회";
            btnPaintChart.UseVisualStyleBackColor = true;
            btnPaintChart.Click += new System.EventHandler(btnPaintChart_Click);
            // dTPStart1
            dTPStart1.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dTPStart1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            dTPStart1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dTPStart1.Location = new System.Drawing.Point(33, 96);
            dTPStart1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dTPStart1.Name = "dTPStart1";
            dTPStart1.Size = new System.Drawing.Size(120, 26);
            dTPStart1.TabIndex = 49;
            // dTPEnd1
            dTPEnd1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            dTPEnd1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dTPEnd1.Location = new System.Drawing.Point(183, 96);
            dTPEnd1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dTPEnd1.Name = "dTPEnd1";
            dTPEnd1.Size = new System.Drawing.Size(120, 26);
            dTPEnd1.TabIndex = 50;
            // label35
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label35.Location = new System.Drawing.Point(157, 103);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(22, 24);
            label35.TabIndex = 61;
            label35.Text = "~";
            label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoiceUsd
            tBxInvoiceUsd.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceUsd.Location = new System.Drawing.Point(1461, 644);
            tBxInvoiceUsd.MaxLength = 200;
            tBxInvoiceUsd.Name = "tBxInvoiceUsd";
            tBxInvoiceUsd.Size = new System.Drawing.Size(261, 39);
            tBxInvoiceUsd.TabIndex = 130;
            // tBxInvoiceNet
            tBxInvoiceNet.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceNet.Location = new System.Drawing.Point(1462, 537);
            tBxInvoiceNet.MaxLength = 200;
            tBxInvoiceNet.Name = "tBxInvoiceNet";
            tBxInvoiceNet.Size = new System.Drawing.Size(189, 39);
            tBxInvoiceNet.TabIndex = 128;
            // label181
            label181.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label181.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label181.ForeColor = System.Drawing.SystemColors.WindowText;
            label181.Location = new System.Drawing.Point(1332, 538);
            label181.Name = "label181";
            label181.Size = new System.Drawing.Size(127, 38);
            label181.TabIndex = 127;
            label181.Text = "* Net(Kg)";
            label181.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoiceGross
            tBxInvoiceGross.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceGross.Location = new System.Drawing.Point(1462, 476);
            tBxInvoiceGross.MaxLength = 200;
            tBxInvoiceGross.Name = "tBxInvoiceGross";
            tBxInvoiceGross.Size = new System.Drawing.Size(189, 39);
            tBxInvoiceGross.TabIndex = 126;
            // label180
            label180.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label180.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label180.ForeColor = System.Drawing.SystemColors.WindowText;
            label180.Location = new System.Drawing.Point(1332, 478);
            label180.Name = "label180";
            label180.Size = new System.Drawing.Size(127, 38);
            label180.TabIndex = 125;
            label180.Text = "*Gross";
            label180.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoicePlt
            tBxInvoicePlt.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoicePlt.Location = new System.Drawing.Point(1462, 415);
            tBxInvoicePlt.MaxLength = 200;
            tBxInvoicePlt.Name = "tBxInvoicePlt";
            tBxInvoicePlt.Size = new System.Drawing.Size(189, 39);
            tBxInvoicePlt.TabIndex = 124;
            tBxInvoicePlt.TextChanged += new System.EventHandler(tBxInvoicePlt_TextChanged);
            // label179
            label179.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label179.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label179.ForeColor = System.Drawing.SystemColors.WindowText;
            label179.Location = new System.Drawing.Point(1332, 418);
            label179.Name = "label179";
            label179.Size = new System.Drawing.Size(127, 38);
            label179.TabIndex = 123;
            label179.Text = "*파레트";
            label179.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoiceCont
            tBxInvoiceCont.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceCont.Location = new System.Drawing.Point(1461, 358);
            tBxInvoiceCont.MaxLength = 200;
            tBxInvoiceCont.Name = "tBxInvoiceCont";
            tBxInvoiceCont.Size = new System.Drawing.Size(308, 39);
            tBxInvoiceCont.TabIndex = 120;
            tBxInvoiceCont.TextChanged += new System.EventHandler(tBxInvoiceCont_TextChanged);
            // label177
            label177.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label177.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label177.ForeColor = System.Drawing.SystemColors.WindowText;
            label177.Location = new System.Drawing.Point(1331, 359);
            label177.Name = "label177";
            label177.Size = new System.Drawing.Size(127, 38);
            label177.TabIndex = 119;
            label177.Text = "* 컨테이너";
            label177.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoicenum
            tBxInvoicenum.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoicenum.Location = new System.Drawing.Point(1461, 298);
            tBxInvoicenum.MaxLength = 200;
            tBxInvoicenum.Name = "tBxInvoicenum";
            tBxInvoicenum.Size = new System.Drawing.Size(308, 39);
            tBxInvoicenum.TabIndex = 118;
            tBxInvoicenum.TextChanged += new System.EventHandler(tBxInvoicenum_TextChanged);
            // label176
            label176.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label176.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label176.ForeColor = System.Drawing.SystemColors.WindowText;
            label176.Location = new System.Drawing.Point(1331, 299);
            label176.Name = "label176";
            label176.Size = new System.Drawing.Size(127, 38);
            label176.TabIndex = 117;
            label176.Text = "* 인보이스";
            label176.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tBxInvoiceItem
            tBxInvoiceItem.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceItem.Location = new System.Drawing.Point(1461, 240);
            tBxInvoiceItem.MaxLength = 200;
            tBxInvoiceItem.Name = "tBxInvoiceItem";
            tBxInvoiceItem.Size = new System.Drawing.Size(414, 29);
            tBxInvoiceItem.TabIndex = 115;
            tBxInvoiceItem.TextChanged += new System.EventHandler(tBxInvoiceItem_TextChanged);
            // tBxInvoiceSup
            tBxInvoiceSup.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            tBxInvoiceSup.Location = new System.Drawing.Point(1461, 177);
            tBxInvoiceSup.MaxLength = 200;
            tBxInvoiceSup.Name = "tBxInvoiceSup";
            tBxInvoiceSup.Size = new System.Drawing.Size(332, 39);
            tBxInvoiceSup.TabIndex = 114;
            tBxInvoiceSup.TextChanged += new System.EventHandler(tBxInvoiceSup_TextChanged);
            // dTpInvoice
            dTpInvoice.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dTpInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dTpInvoice.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dTpInvoice.Location = new System.Drawing.Point(1461, 56);
            dTpInvoice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dTpInvoice.Name = "dTpInvoice";
            dTpInvoice.Size = new System.Drawing.Size(261, 38);
            dTpInvoice.TabIndex = 116;
            // label44
            label44.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            label44.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 129);
            label44.ForeColor = System.Drawing.SystemColors.WindowText;
            label44.Location = new System.Drawing.Point(1331, 55);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(127, 39);
            label44.TabIndex = 113;
            label44.Text = "예정날짜";
            label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // btnInvoiceItem
            btnInvoiceItem.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnInvoiceItem.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
    }
}
