/*
 * Declares a form contract: refresh on demand, plus a data row and channel string.
 */
using System;
using System.Data;

/// <summary>
/// 用户表单接口
/// </summary>
namespace AppClient
{
    interface IForm
    {
        void RefreshForm();

        DataRow DevRow { get; set; }

        String Channel { get; set; }
    }
}
