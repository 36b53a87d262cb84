using UnityEngine;

/// <summary>
/// A store product as the billing service describes it. ShopUIManager.CreateProductCell takes one;
/// nothing reads its contents.
/// </summary>
public class ABCProductDefinition
{
}
