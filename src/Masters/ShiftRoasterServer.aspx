<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShiftRoasterServer.aspx.cs" Inherits="Masters_ShiftRoasterServer" %>
